/*
 * Derives from Pt, holding one list of unsigned id, count and type triples.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_archaeology_reward_d131 : Pt
	{
		public List<pt_archaeology_reward_d131__draw_item_list> draw_item_list = new List<pt_archaeology_reward_d131__draw_item_list>();
	}
}
