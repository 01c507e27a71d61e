/*
 * Pt payload with a single item_list collection, named after its element type, that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_open_box_get_item_d108 : Pt
	{
		public List<item_list> item_list = new List<item_list>();
	}
}
