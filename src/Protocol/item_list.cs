/*
 * Unsigned item id and count pair, reused by mail_info, flash_gift_bag_list and several reward
 * messages.
 */
namespace st.net.NetBase
{
	public class item_list
	{
		public uint item_id;
		public uint item_num;
	}
}
