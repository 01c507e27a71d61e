/*
 * Plain record of three unsigned integers with no behavior.
 */
namespace st.net.NetBase
{
	public class lost_item_info
	{
		public uint lost_item_lev;
		public uint lost_item_state;
		public uint lost_item_type;
	}
}
