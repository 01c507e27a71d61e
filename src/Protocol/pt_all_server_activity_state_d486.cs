/*
 * Derives from Pt, adding one unsigned activity_id field.
 */
namespace st.net.NetBase
{
	public class pt_all_server_activity_state_d486 : Pt
	{
		public uint activity_id;
	}
}
