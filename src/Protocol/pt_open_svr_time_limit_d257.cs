/*
 * Pt payload holding one signed time value, the same shape as pt_open_svr_five_day_time_d249.
 */
namespace st.net.NetBase
{
	public class pt_open_svr_time_limit_d257 : Pt
	{
		public int time;
	}
}
