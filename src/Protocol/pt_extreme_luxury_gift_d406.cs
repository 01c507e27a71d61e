/*
 * Derives from Pt, holding separate extreme_luxury_gift_info and extreme_ranklist lists, both
 * starting empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_extreme_luxury_gift_d406 : Pt
	{
		public List<extreme_luxury_gift_info> extreme_luxury_gift_info = new List<extreme_luxury_gift_info>();
		public List<extreme_ranklist> extreme_ranklist = new List<extreme_ranklist>();
	}
}
