/*
 * Four unsigned values plus a list of item_list id and count pairs that starts empty rather than
 * null.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class flash_gift_bag_list
	{
		public uint cost_diamond;
		public uint gift_bag_already_time;
		public uint gift_bag_id;
		public uint gift_bag_time;
		public List<item_list> items = new List<item_list>();
	}
}
