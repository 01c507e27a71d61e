/*
 * Pt subclass with no fields of its own, so any data it carries comes from Pt.
 */
namespace st.net.NetBase
{
	public class pt_match_finish_d301 : Pt
	{
	}
}
