/*
 * Row type for pt_req_continue_hc_e118's drops, pairing an unsigned num with an unsigned type.
 */
namespace st.net.NetBase
{
	public class pt_req_continue_hc_e118__drops
	{
		public uint num;
		public uint type;
	}
}
