/*
 * Row of an unsigned item_id and item_num for pt_ret_fast_copy_e127's items list.
 */
namespace st.net.NetBase
{
	public class pt_ret_fast_copy_e127__items
	{
		public uint item_id;
		public uint item_num;
	}
}
