/*
 * Pt payload with a single name string, which defaults to empty rather than null.
 */
namespace st.net.NetBase
{
	public class pt_national_war_call_broadcast_d23b : Pt
	{
		public string name = string.Empty;
	}
}
