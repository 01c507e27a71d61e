/*
 * Pt payload with signed rewards_state and rewards_type values, plus a rewards_receive_list of
 * pt_rewards_return_d122__rewards_receive_list rows that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_rewards_return_d122 : Pt
	{
		public List<pt_rewards_return_d122__rewards_receive_list> rewards_receive_list = new List<pt_rewards_return_d122__rewards_receive_list>();
		public int rewards_state;
		public int rewards_type;
	}
}
