/*
 * Pt payload holding a guild_member_list collection, which starts empty rather than null.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_guild_member_info_d112 : Pt
	{
		public List<guild_member_list> guild_member_list = new List<guild_member_list>();
	}
}
