/*
 * Record pairing an unsigned id with an unsigned get_time.
 */
namespace st.net.NetBase
{
	public class royal_box_list
	{
		public uint id;
		public uint get_time;
	}
}
