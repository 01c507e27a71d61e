/*
 * Derives from Pt and declares no fields of its own.
 */
namespace st.net.NetBase
{
	public class pt_fly_shoes_d200 : Pt
	{
	}
}
