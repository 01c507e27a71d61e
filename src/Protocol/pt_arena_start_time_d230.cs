/*
 * Derives from Pt, adding one signed start_time field.
 */
namespace st.net.NetBase
{
	public class pt_arena_start_time_d230 : Pt
	{
		public int start_time;
	}
}
