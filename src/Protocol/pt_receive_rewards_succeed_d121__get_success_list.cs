/*
 * Row type pairing an unsigned success_action with an unsigned success_data for
 * pt_receive_rewards_succeed_d121's list.
 */
namespace st.net.NetBase
{
	public class pt_receive_rewards_succeed_d121__get_success_list
	{
		public uint success_action;
		public uint success_data;
	}
}
