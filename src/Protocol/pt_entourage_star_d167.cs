/*
 * Derives from Pt, adding one unsigned star field.
 */
namespace st.net.NetBase
{
	public class pt_entourage_star_d167 : Pt
	{
		public uint star;
	}
}
