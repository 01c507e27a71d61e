/*
 * Pt subclass carrying a guild_copy_damage_ranking list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_guild_copy_damage_ranking_d11f : Pt
	{
		public List<guild_copy_damage_ranking> guild_copy_damage_ranking = new List<guild_copy_damage_ranking>();
	}
}
