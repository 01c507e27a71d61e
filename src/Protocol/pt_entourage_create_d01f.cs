/*
 * Derives from Pt: an unsigned oid and a signed played_state.
 */
namespace st.net.NetBase
{
	public class pt_entourage_create_d01f : Pt
	{
		public uint oid;
		public int played_state;
	}
}
