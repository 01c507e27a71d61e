/*
 * Pt payload with an unsigned start_time and end_time, both zero by default.
 */
namespace st.net.NetBase
{
	public class pt_rank_consume_activity_time_d40b : Pt
	{
		public uint end_time;
		public uint start_time;
	}
}
