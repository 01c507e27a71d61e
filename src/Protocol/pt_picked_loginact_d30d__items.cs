/*
 * Row of an unsigned item_id and item_num for pt_picked_loginact_d30d's items list.
 */
namespace st.net.NetBase
{
	public class pt_picked_loginact_d30d__items
	{
		public uint item_id;
		public uint item_num;
	}
}
