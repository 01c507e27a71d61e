/*
 * Protocol class derived from Pt with two lists, boss_ex_info and boss_refresh_time, both
 * initialized empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_wild_boss_info_d608 : Pt
	{
		public List<boss_ex_info> bosses = new List<boss_ex_info>();
		public List<boss_refresh_time> refresh_times = new List<boss_refresh_time>();
	}
}
