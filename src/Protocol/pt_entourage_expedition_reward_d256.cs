/*
 * Pt subclass with two unsigned values, an id_list collection and an item_list collection, both
 * starting empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_entourage_expedition_reward_d256 : Pt
	{
		public uint en_exp;
		public List<id_list> en_list = new List<id_list>();
		public uint item_ex;
		public List<item_list> items = new List<item_list>();
	}
}
