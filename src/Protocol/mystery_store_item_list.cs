/*
 * Unsigned count and type pair, with no behavior.
 */
namespace st.net.NetBase
{
	public class mystery_store_item_list
	{
		public uint item_num;
		public uint item_type;
	}
}
