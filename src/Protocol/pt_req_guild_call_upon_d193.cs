/*
 * Pt payload with an unsigned call_upon_id and three unsigned minimums: min_gs, min_lev and
 * min_post.
 */
namespace st.net.NetBase
{
	public class pt_req_guild_call_upon_d193 : Pt
	{
		public uint call_upon_id;
		public uint min_gs;
		public uint min_lev;
		public uint min_post;
	}
}
