/*
 * Protocol class derived from Pt holding four unsigned wanted-task counters and states.
 */
namespace st.net.NetBase
{
	public class pt_wanted_task_d132 : Pt
	{
		public uint wanted_reset_num;
		public uint wanted_rewards_state;
		public uint wanted_task_loop;
		public uint wanted_task_star;
	}
}
