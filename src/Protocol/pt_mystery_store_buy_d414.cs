/*
 * Pt payload pairing a buy_item_info list of mystery_store_item_list entries, which starts empty,
 * with an unsigned seq.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_mystery_store_buy_d414 : Pt
	{
		public List<mystery_store_item_list> buy_item_info = new List<mystery_store_item_list>();
		public uint seq;
	}
}
