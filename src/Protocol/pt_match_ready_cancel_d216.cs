/*
 * Empty Pt subclass that carries nothing beyond its base type.
 */
namespace st.net.NetBase
{
	public class pt_match_ready_cancel_d216 : Pt
	{
	}
}
