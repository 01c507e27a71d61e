/*
 * Pt subclass carrying a guild_copy_list collection that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_guild_copy_list_d11c : Pt
	{
		public List<guild_copy_list> guild_copy_list = new List<guild_copy_list>();
	}
}
