/*
 * Pt payload carrying a single unsigned id, zero by default.
 */
namespace st.net.NetBase
{
	public class pt_req_match_d214 : Pt
	{
		public uint id;
	}
}
