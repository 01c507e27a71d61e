/*
 * Pt payload carrying a guild_team_list collection, created empty so callers can add to it without
 * a null check.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_guild_team_info_d192 : Pt
	{
		public List<guild_team_list> guild_team_list = new List<guild_team_list>();
	}
}
