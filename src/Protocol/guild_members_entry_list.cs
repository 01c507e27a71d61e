/*
 * Plain record of three unsigned integers and a name string that starts empty.
 */
namespace st.net.NetBase
{
	public class guild_members_entry_list
	{
		public uint lev;
		public string name = string.Empty;
		public uint prof;
		public uint uid;
	}
}
