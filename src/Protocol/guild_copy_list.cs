/*
 * Plain record of five unsigned integers; pt_guild_copy_list_d11c holds a list of these.
 */
namespace st.net.NetBase
{
	public class guild_copy_list
	{
		public uint challenge_time;
		public uint copy_open_state;
		public uint progress;
		public uint remaining_time;
		public uint scene_id;
	}
}
