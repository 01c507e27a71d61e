/*
 * Record of one reward entry: rewards_id, rewards_num and rewards_state.
 */
namespace st.net.NetBase
{
	public class seven_day_target_rewards_list
	{
		public uint rewards_id;
		public uint rewards_num;
		public uint rewards_state;
	}
}
