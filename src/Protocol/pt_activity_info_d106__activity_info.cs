/*
 * Unsigned id and time pair, the element type of pt_activity_info_d106's activity_info.
 */
namespace st.net.NetBase
{
	public class pt_activity_info_d106__activity_info
	{
		public uint activity_id;
		public uint activity_time;
	}
}
