/*
 * Pt payload whose get_success_list holds pt_ptc_item_compound_succeed_d143__get_success_list
 * rows, each with one value, and starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_ptc_item_compound_succeed_d143 : Pt
	{
		public List<pt_ptc_item_compound_succeed_d143__get_success_list> get_success_list = new List<pt_ptc_item_compound_succeed_d143__get_success_list>();
	}
}
