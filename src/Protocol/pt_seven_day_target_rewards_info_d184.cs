/*
 * Pt payload pairing an unsigned day with a seven_day_target_rewards_list collection that is
 * created empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_seven_day_target_rewards_info_d184 : Pt
	{
		public uint day;
		public List<seven_day_target_rewards_list> seven_day_target_rewards_list = new List<seven_day_target_rewards_list>();
	}
}
