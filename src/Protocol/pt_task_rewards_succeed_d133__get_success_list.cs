/*
 * Row type for pt_task_rewards_succeed_d133's list, holding one unsigned success_action.
 */
namespace st.net.NetBase
{
	public class pt_task_rewards_succeed_d133__get_success_list
	{
		public uint success_action;
	}
}
