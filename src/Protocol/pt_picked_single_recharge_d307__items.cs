/*
 * Row of an unsigned item_id and item_num for pt_picked_single_recharge_d307's items list.
 */
namespace st.net.NetBase
{
	public class pt_picked_single_recharge_d307__items
	{
		public uint item_id;
		public uint item_num;
	}
}
