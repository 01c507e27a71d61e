/*
 * Pt payload pairing an unsigned rewards_type with a reward_state_info list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_hero_equip_reward_info_d603 : Pt
	{
		public uint rewards_type;
		public List<reward_state_info> rewards = new List<reward_state_info>();
	}
}
