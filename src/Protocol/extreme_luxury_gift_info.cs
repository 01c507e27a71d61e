/*
 * Two unsigned values plus a treasure_rewards_info list that starts empty;
 * pt_extreme_luxury_gift_d406 lists these.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class extreme_luxury_gift_info
	{
		public uint rewards_condition_time;
		public uint treasure_rewards_id;
		public List<treasure_rewards_info> treasure_rewards_info = new List<treasure_rewards_info>();
	}
}
