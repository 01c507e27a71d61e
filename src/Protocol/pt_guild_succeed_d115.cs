/*
 * Pt payload whose get_success_list holds pt_guild_succeed_d115__get_success_list rows and starts
 * as an empty list.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_guild_succeed_d115 : Pt
	{
		public List<pt_guild_succeed_d115__get_success_list> get_success_list = new List<pt_guild_succeed_d115__get_success_list>();
	}
}
