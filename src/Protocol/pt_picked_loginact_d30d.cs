using System.Collections.Generic;

namespace st.net.NetBase
{
	/// <summary>
	/// Pt payload whose items list holds pt_picked_loginact_d30d__items rows and starts empty.
	/// </summary>
	public class pt_picked_loginact_d30d : Pt
	{
		public List<pt_picked_loginact_d30d__items> items = new List<pt_picked_loginact_d30d__items>();
	}
}
