/*
 * Plain data record of one string, empty by default, and three unsigned integers, with no
 * behavior.
 */
namespace st.net.NetBase
{
	public class blacklist_list
	{
		public uint blacklist_lev;
		public string blacklist_name = string.Empty;
		public uint blacklist_prof;
		public uint blacklist_uid;
	}
}
