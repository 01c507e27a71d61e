/*
 * Pt payload whose bosslist holds boss_info entries and is created as an empty list.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_national_war_tips_d23e : Pt
	{
		public List<boss_info> bosslist = new List<boss_info>();
	}
}
