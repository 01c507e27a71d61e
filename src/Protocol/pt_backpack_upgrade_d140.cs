/*
 * Derives from Pt, adding a signed backpack_lev field.
 */
namespace st.net.NetBase
{
	public class pt_backpack_upgrade_d140 : Pt
	{
		public int backpack_lev;
	}
}
