/*
 * Pt payload whose drops list holds pt_req_continue_hc_e118__drops rows and is created empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_req_continue_hc_e118 : Pt
	{
		public List<pt_req_continue_hc_e118__drops> drops = new List<pt_req_continue_hc_e118__drops>();
	}
}
