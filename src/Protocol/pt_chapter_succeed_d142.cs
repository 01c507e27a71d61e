/*
 * Derives from Pt and declares no fields of its own.
 */
namespace st.net.NetBase
{
	public class pt_chapter_succeed_d142 : Pt
	{
	}
}
