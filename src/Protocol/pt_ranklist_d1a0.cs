/*
 * Pt payload with unsigned my_rank and type values, plus a ranklist list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_ranklist_d1a0 : Pt
	{
		public uint my_rank;
		public List<ranklist> ranklist = new List<ranklist>();
		public uint type;
	}
}
