/*
 * Team record with tid, leader_id, fighting, signed camp and max_plys, and a member_info list that
 * starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class team_info
	{
		public int camp;
		public uint fighting;
		public uint leader_id;
		public int max_plys;
		public List<member_info> members = new List<member_info>();
		public uint tid;
	}
}
