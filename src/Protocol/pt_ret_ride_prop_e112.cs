/*
 * Pt payload whose props list holds pt_ret_ride_prop_e112__props rows and starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_ret_ride_prop_e112 : Pt
	{
		public List<pt_ret_ride_prop_e112__props> props = new List<pt_ret_ride_prop_e112__props>();
	}
}
