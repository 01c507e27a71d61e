/*
 * Plain record of five unsigned integers, the element type of pt_draw_times_d128's list.
 */
namespace st.net.NetBase
{
	public class pt_draw_times_d128__draw_times
	{
		public uint draw_one_time;
		public uint draw_the_time;
		public uint draw_time;
		public uint draw_type;
		public uint last_time;
	}
}
