/*
 * Record of one team member's uid, name, level and class.
 */
namespace st.net.NetBase
{
	public class team_member_list
	{
		public uint lev;
		public string name = string.Empty;
		public uint prof;
		public uint uid;
	}
}
