/*
 * Pt payload of four unsigned guild task fields, each zero by default.
 */
namespace st.net.NetBase
{
	public class pt_guild_task_d166 : Pt
	{
		public uint guild_task_loop;
		public uint guild_task_reset_num;
		public uint guild_task_rewards_state;
		public uint guild_task_star;
	}
}
