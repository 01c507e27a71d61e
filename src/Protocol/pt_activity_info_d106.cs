/*
 * Derives from Pt, holding a list of id and time pairs, a uint list and one unsigned value; both
 * lists start empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_activity_info_d106 : Pt
	{
		public List<pt_activity_info_d106__activity_info> activity_info = new List<pt_activity_info_d106__activity_info>();
		public List<uint> activity_rewards = new List<uint>();
		public uint activity_val;
	}
}
