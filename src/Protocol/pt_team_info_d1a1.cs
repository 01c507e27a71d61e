/*
 * Pt payload with unsigned leader_id and tid values, plus a team_member_list collection that is
 * created empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_team_info_d1a1 : Pt
	{
		public uint leader_id;
		public List<team_member_list> team_member_list = new List<team_member_list>();
		public uint tid;
	}
}
