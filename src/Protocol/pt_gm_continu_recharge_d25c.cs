/*
 * Pt subclass carrying a diamond_lev_list collection named data.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_gm_continu_recharge_d25c : Pt
	{
		public List<diamond_lev_list> data = new List<diamond_lev_list>();
	}
}
