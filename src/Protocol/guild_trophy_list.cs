/*
 * A signed apply_position and three unsigned values; guild_copy_trophy_list nests a list of these.
 */
namespace st.net.NetBase
{
	public class guild_trophy_list
	{
		public int apply_position;
		public uint item_id;
		public uint item_num;
		public uint queued_num;
	}
}
