/*
 * Pt payload whose items list holds pt_ret_items_buffer_e126__items rows and is created empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_ret_items_buffer_e126 : Pt
	{
		public List<pt_ret_items_buffer_e126__items> items = new List<pt_ret_items_buffer_e126__items>();
	}
}
