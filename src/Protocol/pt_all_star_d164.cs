/*
 * Derives from Pt, adding one unsigned star_num field.
 */
namespace st.net.NetBase
{
	public class pt_all_star_d164 : Pt
	{
		public uint star_num;
	}
}
