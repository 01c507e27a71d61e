using System.Collections.Generic;

namespace st.net.NetBase
{
	/// <summary>
	/// Pt payload whose items list holds pt_picked_gift_recharge_d309__items rows and is created
	/// empty.
	/// </summary>
	public class pt_picked_gift_recharge_d309 : Pt
	{
		public List<pt_picked_gift_recharge_d309__items> items = new List<pt_picked_gift_recharge_d309__items>();
	}
}
