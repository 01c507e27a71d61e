/*
 * Pt payload with an unsigned start_time and end_time, the same shape as
 * pt_rank_consume_activity_time_d40b.
 */
namespace st.net.NetBase
{
	public class pt_rank_recharge_activity_time_d40c : Pt
	{
		public uint end_time;
		public uint start_time;
	}
}
