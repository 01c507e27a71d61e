/*
 * Six unsigned integers, one signed state and a name that starts empty.
 */
namespace st.net.NetBase
{
	public class guild_team_list
	{
		public uint crud_state;
		public uint gs;
		public uint lev;
		public string name = string.Empty;
		public uint post;
		public uint prof;
		public int state;
		public uint uid;
	}
}
