/*
 * Pt payload carrying a guild_members_entry_list collection, which is created empty rather than
 * null.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_members_entry_d113 : Pt
	{
		public List<guild_members_entry_list> guild_members_entry_list = new List<guild_members_entry_list>();
	}
}
