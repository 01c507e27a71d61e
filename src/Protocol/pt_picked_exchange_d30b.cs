using System.Collections.Generic;

namespace st.net.NetBase
{
	/// <summary>
	/// Pt payload whose items list holds pt_picked_exchange_d30b__items rows and starts empty.
	/// </summary>
	public class pt_picked_exchange_d30b : Pt
	{
		public List<pt_picked_exchange_d30b__items> items = new List<pt_picked_exchange_d30b__items>();
	}
}
