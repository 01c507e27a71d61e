/*
 * Pt payload whose get_success_list holds pt_receive_rewards_succeed_d121__get_success_list rows
 * and is created empty, the same shape as pt_guild_succeed_d115.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_receive_rewards_succeed_d121 : Pt
	{
		public List<pt_receive_rewards_succeed_d121__get_success_list> get_success_list = new List<pt_receive_rewards_succeed_d121__get_success_list>();
	}
}
