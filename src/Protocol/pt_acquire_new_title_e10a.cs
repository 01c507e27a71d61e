/*
 * Derives from Pt, adding a single unsigned title field.
 */
namespace st.net.NetBase
{
	public class pt_acquire_new_title_e10a : Pt
	{
		public uint title;
	}
}
