/*
 * Unsigned integers, one signed guild_state and two empty-default name strings;
 * pt_all_guild_list_info_d111 holds a list of these records.
 */
namespace st.net.NetBase
{
	public class guild_info_list
	{
		public uint guild_camp;
		public uint guild_id;
		public uint guild_level;
		public string guild_name = string.Empty;
		public uint guild_ranking;
		public int guild_state;
		public uint member_amount;
		public string president_name = string.Empty;
		public uint req_state;
		public uint total_honor;
	}
}
