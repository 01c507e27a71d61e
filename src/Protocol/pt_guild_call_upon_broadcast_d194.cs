/*
 * Derives from Pt, adding one unsigned call_upon_id field.
 */
namespace st.net.NetBase
{
	public class pt_guild_call_upon_broadcast_d194 : Pt
	{
		public uint call_upon_id;
	}
}
