/*
 * Pt subclass carrying a flash_gift_bag_list collection that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_flash_gift_bag_info_d418 : Pt
	{
		public List<flash_gift_bag_list> flash_gift_bag_list = new List<flash_gift_bag_list>();
	}
}
