/*
 * Pt payload pairing an unsigned finish time with a mystery_store_item_list collection, the same
 * element type that pt_mystery_store_buy_d414 uses.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_mystery_store_data_d413 : Pt
	{
		public uint mystery_store_finish_time;
		public List<mystery_store_item_list> mystery_store_item_list = new List<mystery_store_item_list>();
	}
}
