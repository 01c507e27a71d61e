/*
 * Row type for pt_picked_exchange_d30b's items, pairing an unsigned item_id with an unsigned
 * item_num.
 */
namespace st.net.NetBase
{
	public class pt_picked_exchange_d30b__items
	{
		public uint item_id;
		public uint item_num;
	}
}
