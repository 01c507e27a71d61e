/*
 * Row of an unsigned item_id and item_num for pt_picked_repeat_recharge_d308's items list.
 */
namespace st.net.NetBase
{
	public class pt_picked_repeat_recharge_d308__items
	{
		public uint item_id;
		public uint item_num;
	}
}
