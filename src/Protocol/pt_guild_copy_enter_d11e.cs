/*
 * Pt subclass carrying a guild_copy_enter_list collection that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_guild_copy_enter_d11e : Pt
	{
		public List<guild_copy_enter_list> guild_copy_enter_list = new List<guild_copy_enter_list>();
	}
}
