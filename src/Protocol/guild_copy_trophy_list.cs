/*
 * Pairs an unsigned scene_id with a guild_trophy_list collection that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class guild_copy_trophy_list
	{
		public List<guild_trophy_list> guild_trophy_list = new List<guild_trophy_list>();
		public uint scene_id;
	}
}
