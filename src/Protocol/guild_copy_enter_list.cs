/*
 * A signed enter_state, two unsigned values and a name that starts empty.
 */
namespace st.net.NetBase
{
	public class guild_copy_enter_list
	{
		public int enter_state;
		public uint prof;
		public uint scene_id;
		public string usr_name = string.Empty;
	}
}
