/*
 * Pt payload carrying a single unsigned post_id, which stays zero until it is assigned.
 */
namespace st.net.NetBase
{
	public class pt_guild_post_d171 : Pt
	{
		public uint post_id;
	}
}
