/*
 * Pt subclass with five signed integers, an unsigned uid, a name that starts empty and a deputys
 * list of deputy_list.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_camp_leader_info_d235 : Pt
	{
		public List<deputy_list> deputys = new List<deputy_list>();
		public int lev;
		public int limit_lev;
		public int military_lev;
		public string name = string.Empty;
		public int prof;
		public int time;
		public uint uid;
	}
}
