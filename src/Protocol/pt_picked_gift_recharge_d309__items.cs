/*
 * Row of an unsigned item_id and item_num for pt_picked_gift_recharge_d309's items list.
 */
namespace st.net.NetBase
{
	public class pt_picked_gift_recharge_d309__items
	{
		public uint item_id;
		public uint item_num;
	}
}
