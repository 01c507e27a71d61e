/*
 * Pt payload that pairs two unsigned call_upon values and a signed join_scene_id with a
 * guild_team_copy_list collection, which starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_guild_team_copy_info_d191 : Pt
	{
		public uint call_upon_id;
		public uint call_upon_uid;
		public List<guild_team_copy_list> guild_team_copy_list = new List<guild_team_copy_list>();
		public int join_scene_id;
	}
}
