/*
 * Row type holding one unsigned rewards_id for pt_rewards_return_d122's list.
 */
namespace st.net.NetBase
{
	public class pt_rewards_return_d122__rewards_receive_list
	{
		public uint rewards_id;
	}
}
