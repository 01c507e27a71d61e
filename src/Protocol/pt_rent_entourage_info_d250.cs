/*
 * Pt payload whose datas field holds rent_entourage_list entries and starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_rent_entourage_info_d250 : Pt
	{
		public List<rent_entourage_list> datas = new List<rent_entourage_list>();
	}
}
