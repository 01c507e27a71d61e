/*
 * Protocol class derived from Pt that wraps one treasure_rewards_info list, initialized empty
 * rather than null.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_treasure_rewards_d405 : Pt
	{
		public List<treasure_rewards_info> treasure_rewards_info = new List<treasure_rewards_info>();
	}
}
