/*
 * Pt payload with unsigned show_act_id and sword_lev, plus a lost_list collection that starts
 * empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_lost_list_d610 : Pt
	{
		public uint show_act_id;
		public uint sword_lev;
		public List<lost_list> losts = new List<lost_list>();
	}
}
