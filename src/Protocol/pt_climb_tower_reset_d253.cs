/*
 * Derives from Pt and declares no fields of its own.
 */
namespace st.net.NetBase
{
	public class pt_climb_tower_reset_d253 : Pt
	{
	}
}
