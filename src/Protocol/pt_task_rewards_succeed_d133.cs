/*
 * Pt payload whose get_success_list holds pt_task_rewards_succeed_d133__get_success_list rows,
 * each with one value, and starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_task_rewards_succeed_d133 : Pt
	{
		public List<pt_task_rewards_succeed_d133__get_success_list> get_success_list = new List<pt_task_rewards_succeed_d133__get_success_list>();
	}
}
