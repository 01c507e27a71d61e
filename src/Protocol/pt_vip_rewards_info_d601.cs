/*
 * Protocol class derived from Pt that wraps a vip_rewards_list list, initialized empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_vip_rewards_info_d601 : Pt
	{
		public List<vip_rewards_list> vip_rewards = new List<vip_rewards_list>();
	}
}
