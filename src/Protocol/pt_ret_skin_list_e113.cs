/*
 * Pt payload whose skins list holds r_skin entries, the element type that pt_ret_ride_info_e111
 * also uses.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_ret_skin_list_e113 : Pt
	{
		public List<r_skin> skins = new List<r_skin>();
	}
}
