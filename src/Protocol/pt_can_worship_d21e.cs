/*
 * Derives from Pt, adding one signed can_wor field.
 */
namespace st.net.NetBase
{
	public class pt_can_worship_d21e : Pt
	{
		public int can_wor;
	}
}
