/*
 * Row type for pt_guild_succeed_d115's list, pairing two unsigned values, success_action and
 * success_data.
 */
namespace st.net.NetBase
{
	public class pt_guild_succeed_d115__get_success_list
	{
		public uint success_action;
		public uint success_data;
	}
}
