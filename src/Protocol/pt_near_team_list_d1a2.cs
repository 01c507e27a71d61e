/*
 * Pt payload carrying a team_info list, in a field that shares its element type's name.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_near_team_list_d1a2 : Pt
	{
		public List<team_info> team_info = new List<team_info>();
	}
}
