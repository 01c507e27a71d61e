/*
 * Record pairing an unsigned item_id with its unsigned item_num.
 */
namespace st.net.NetBase
{
	public class recycle_list
	{
		public uint item_id;
		public uint item_num;
	}
}
