/*
 * Pt payload whose wars field holds war_info_list entries and is created empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_ret_war_times_e11f : Pt
	{
		public List<war_info_list> wars = new List<war_info_list>();
	}
}
