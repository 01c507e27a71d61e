/*
 * Pt payload with unsigned task_id and task_step values, plus an item_list rewards collection that
 * is created empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_task_rewards_info_d165 : Pt
	{
		public uint task_id;
		public uint task_step;
		public List<item_list> rewards = new List<item_list>();
	}
}
