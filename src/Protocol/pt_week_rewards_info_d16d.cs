/*
 * Protocol class derived from Pt with week_rewards_time and a list of week_rewards_id entries that
 * starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_week_rewards_info_d16d : Pt
	{
		public List<pt_week_rewards_info_d16d__week_rewards_list> week_rewards_list = new List<pt_week_rewards_info_d16d__week_rewards_list>();
		public uint week_rewards_time;
	}
}
