using System.Collections.Generic;

namespace st.net.NetBase
{
	/// <summary>
	/// Pt payload whose items list holds pt_picked_single_recharge_d307__items rows and starts
	/// empty.
	/// </summary>
	public class pt_picked_single_recharge_d307 : Pt
	{
		public List<pt_picked_single_recharge_d307__items> items = new List<pt_picked_single_recharge_d307__items>();
	}
}
