/*
 * Pt payload holding a single unsigned timelen.
 */
namespace st.net.NetBase
{
	public class pt_start_timer_d212 : Pt
	{
		public uint timelen;
	}
}
