/*
 * Unsigned and signed integers plus an empty-default name; pt_camp_leader_info_d235 keeps a list
 * of these.
 */
namespace st.net.NetBase
{
	public class deputy_list
	{
		public uint lev;
		public uint limit_lev;
		public int military_lev;
		public string name = string.Empty;
		public int prof;
		public uint uid;
	}
}
