/*
 * Protocol class derived from Pt with boss_id, rank, damage and an item_list list that starts
 * empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_wild_boss_win_d60a : Pt
	{
		public uint boss_id;
		public uint rank;
		public uint damage;
		public List<item_list> items = new List<item_list>();
	}
}
