/*
 * Pt payload holding an item_list collection, which is created empty rather than null.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_seven_day_target_succeed_d185 : Pt
	{
		public List<item_list> item_list = new List<item_list>();
	}
}
