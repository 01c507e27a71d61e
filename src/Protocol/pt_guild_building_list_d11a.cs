/*
 * Pt subclass carrying a guild_building_list collection that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_guild_building_list_d11a : Pt
	{
		public List<guild_building_list> guild_building_list = new List<guild_building_list>();
	}
}
