/*
 * Derives from Pt and declares no fields of its own.
 */
namespace st.net.NetBase
{
	public class pt_arena_reflush_cd_d22d : Pt
	{
	}
}
