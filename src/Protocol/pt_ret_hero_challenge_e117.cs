/*
 * Pt payload with unsigned hp, maxhp and mission values, a signed times, and an entourages list of
 * pt_ret_hero_challenge_e117__entourages rows that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_ret_hero_challenge_e117 : Pt
	{
		public List<pt_ret_hero_challenge_e117__entourages> entourages = new List<pt_ret_hero_challenge_e117__entourages>();
		public uint hp;
		public uint maxhp;
		public uint mission;
		public int times;
	}
}
