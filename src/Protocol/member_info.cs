/*
 * An unsigned id, a signed lev and a name that starts empty.
 */
namespace st.net.NetBase
{
	public class member_info
	{
		public uint id;
		public int lev;
		public string name = string.Empty;
	}
}
