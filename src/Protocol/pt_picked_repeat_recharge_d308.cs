using System.Collections.Generic;

namespace st.net.NetBase
{
	/// <summary>
	/// Pt payload whose items list holds pt_picked_repeat_recharge_d308__items rows and is created
	/// empty.
	/// </summary>
	public class pt_picked_repeat_recharge_d308 : Pt
	{
		public List<pt_picked_repeat_recharge_d308__items> items = new List<pt_picked_repeat_recharge_d308__items>();
	}
}
