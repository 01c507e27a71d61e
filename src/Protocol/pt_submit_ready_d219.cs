/*
 * Pt payload with one name string, which defaults to empty rather than null.
 */
namespace st.net.NetBase
{
	public class pt_submit_ready_d219 : Pt
	{
		public string name = string.Empty;
	}
}
