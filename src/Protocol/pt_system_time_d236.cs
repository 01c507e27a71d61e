/*
 * Pt payload holding one unsigned time value.
 */
namespace st.net.NetBase
{
	public class pt_system_time_d236 : Pt
	{
		public uint time;
	}
}
