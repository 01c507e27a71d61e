/*
 * Three unsigned values, an empty-default name and a treasure_rewards_info list that starts empty
 * rather than null.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class consume_rank_list
	{
		public uint end_rank;
		public uint rank_consume;
		public string rank_name = string.Empty;
		public uint start_rank;
		public List<treasure_rewards_info> treasure_rewards_info = new List<treasure_rewards_info>();
	}
}
