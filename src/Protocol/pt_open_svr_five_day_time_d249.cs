/*
 * Pt payload holding one signed time value.
 */
namespace st.net.NetBase
{
	public class pt_open_svr_five_day_time_d249 : Pt
	{
		public int time;
	}
}
