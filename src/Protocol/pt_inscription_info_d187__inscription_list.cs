/*
 * Row type for pt_inscription_info_d187's list, pairing an unsigned inscription_id with an
 * unsigned inscription_lev.
 */
namespace st.net.NetBase
{
	public class pt_inscription_info_d187__inscription_list
	{
		public uint inscription_id;
		public uint inscription_lev;
	}
}
