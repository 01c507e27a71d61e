/*
 * Derives from Pt: eight signed integers and two empty-default strings; every numeric field is
 * signed, where guild_info_list's are mostly unsigned.
 */
namespace st.net.NetBase
{
	public class pt_guild_commonality_d114 : Pt
	{
		public int donation_times;
		public int guild_exp;
		public int guild_id;
		public string guild_name = string.Empty;
		public int guild_ranking;
		public int guild_resource;
		public int guild_state;
		public int lev;
		public int member_amount;
		public string president_name = string.Empty;
	}
}
