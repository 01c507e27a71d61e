/*
 * Row type for pt_open_svr_five_day_data_d24a's list: an unsigned data value plus two strings that
 * default to empty.
 */
namespace st.net.NetBase
{
	public class pt_open_svr_five_day_data_d24a__datas
	{
		public uint data;
		public string ent_name = string.Empty;
		public string name = string.Empty;
	}
}
