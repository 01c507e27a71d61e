/*
 * Pt payload with two signed ints, stat and time, each zero by default.
 */
namespace st.net.NetBase
{
	public class pt_national_war_start_time_d23f : Pt
	{
		public int stat;
		public int time;
	}
}
