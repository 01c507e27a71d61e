/*
 * Pt payload whose rewards field holds charge_active entries and starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_ret_charge_active_e11c : Pt
	{
		public List<charge_active> rewards = new List<charge_active>();
	}
}
