/*
 * Unsigned values, three signed fields (friends_state, member_post, online_state) and a member
 * name that starts empty.
 */
namespace st.net.NetBase
{
	public class guild_member_list
	{
		public uint contribution;
		public int friends_state;
		public uint member_id;
		public string member_name = string.Empty;
		public int member_post;
		public uint memberlevel;
		public int online_state;
		public uint recentOnlineTime;
	}
}
