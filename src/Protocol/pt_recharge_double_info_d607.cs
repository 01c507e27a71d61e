/*
 * Pt payload whose recharges field holds recharge_list entries and starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_recharge_double_info_d607 : Pt
	{
		public List<recharge_list> recharges = new List<recharge_list>();
	}
}
