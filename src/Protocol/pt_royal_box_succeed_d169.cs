/*
 * Pt payload pairing an item_list collection, which is created empty, with a 64-bit signed
 * royal_box_id.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_royal_box_succeed_d169 : Pt
	{
		public List<item_list> item_list = new List<item_list>();
		public long royal_box_id;
	}
}
