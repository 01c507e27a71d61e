/*
 * Pt subclass nesting guild_copy_trophy_list entries, each with its own trophy list.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_guild_copy_trophy_d11d : Pt
	{
		public List<guild_copy_trophy_list> guild_copy_trophy_list = new List<guild_copy_trophy_list>();
	}
}
