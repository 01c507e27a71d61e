/*
 * Protocol class derived from Pt with a war_damage list, starting empty, and the signed my_damage.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_war_damage_rank_d241 : Pt
	{
		public List<war_damage> damages = new List<war_damage>();
		public int my_damage;
	}
}
