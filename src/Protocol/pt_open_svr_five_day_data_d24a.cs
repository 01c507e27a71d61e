/*
 * Pt payload with signed prize_stat, rank and sort values, plus a datas list of
 * pt_open_svr_five_day_data_d24a__datas rows that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_open_svr_five_day_data_d24a : Pt
	{
		public List<pt_open_svr_five_day_data_d24a__datas> datas = new List<pt_open_svr_five_day_data_d24a__datas>();
		public int prize_stat;
		public int rank;
		public int sort;
	}
}
