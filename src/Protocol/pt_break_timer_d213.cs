/*
 * Derives from Pt and declares no fields of its own.
 */
namespace st.net.NetBase
{
	public class pt_break_timer_d213 : Pt
	{
	}
}
