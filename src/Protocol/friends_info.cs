/*
 * Seven unsigned fields, two signed fields (state and thumb_up) and a name that starts empty.
 */
namespace st.net.NetBase
{
	public class friends_info
	{
		public uint by_thumb_up;
		public uint camp;
		public uint lev;
		public string name = string.Empty;
		public uint prof;
		public uint scene_id;
		public int state;
		public int thumb_up;
		public uint uid;
	}
}
