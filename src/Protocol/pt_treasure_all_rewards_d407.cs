/*
 * Protocol class derived from Pt with out_of_item_type and a treasure_rewards_info list that
 * starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_treasure_all_rewards_d407 : Pt
	{
		public uint out_of_item_type;
		public List<treasure_rewards_info> treasure_rewards_info = new List<treasure_rewards_info>();
	}
}
