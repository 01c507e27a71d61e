/*
 * Protocol class derived from Pt that holds a single unsigned title value.
 */
namespace st.net.NetBase
{
	public class pt_use_someone_title_e10c : Pt
	{
		public uint title;
	}
}
