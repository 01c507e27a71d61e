/*
 * Record pairing an unsigned retrueve_id with an unsigned retrueve_time.
 */
namespace st.net.NetBase
{
	public class retrueve_info
	{
		public uint retrueve_id;
		public uint retrueve_time;
	}
}
