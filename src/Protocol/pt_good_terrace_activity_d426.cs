/*
 * Derives from Pt and declares no fields of its own.
 */
namespace st.net.NetBase
{
	public class pt_good_terrace_activity_d426 : Pt
	{
	}
}
