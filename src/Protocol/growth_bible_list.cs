/*
 * Unsigned id and state pair; pt_growth_bible_info_d178 lists these as bible_list.
 */
namespace st.net.NetBase
{
	public class growth_bible_list
	{
		public uint id;
		public uint state;
	}
}
