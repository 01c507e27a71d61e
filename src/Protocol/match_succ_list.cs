/*
 * Two unsigned integers and a name string that starts empty.
 */
namespace st.net.NetBase
{
	public class match_succ_list
	{
		public uint lev;
		public string name = string.Empty;
		public uint prof;
	}
}
