/*
 * Protocol record with three uint fields and a list of treasure_rewards_info that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class all_people_info
	{
		public uint all_people_data_time;
		public uint all_people_id;
		public uint all_people_state;
		public List<treasure_rewards_info> treasure_rewards_info = new List<treasure_rewards_info>();
	}
}
