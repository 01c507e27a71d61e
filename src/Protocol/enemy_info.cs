/*
 * Five unsigned values, one signed state and an empty-default name; pt_friends_info_d107 lists
 * these.
 */
namespace st.net.NetBase
{
	public class enemy_info
	{
		public uint camp;
		public uint lev;
		public string name = string.Empty;
		public uint prof;
		public uint scene_id;
		public int state;
		public uint uid;
	}
}
