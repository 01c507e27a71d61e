/*
 * Protocol class derived from Pt that holds a start_time and end_time pair as unsigned integers.
 */
namespace st.net.NetBase
{
	public class pt_treasure_activity_time_d404 : Pt
	{
		public uint end_time;
		public uint start_time;
	}
}
