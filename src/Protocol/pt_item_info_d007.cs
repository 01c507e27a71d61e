/*
 * Pt payload pairing an unsigned bag_lev with an item_des list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_item_info_d007 : Pt
	{
		public uint bag_lev;
		public List<item_des> item_list = new List<item_des>();
	}
}
