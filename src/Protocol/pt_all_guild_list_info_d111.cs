/*
 * Pt subclass holding a guild_info_list collection and a signed guild_state.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_all_guild_list_info_d111 : Pt
	{
		public List<guild_info_list> guild_info_list = new List<guild_info_list>();
		public int guild_state;
	}
}
