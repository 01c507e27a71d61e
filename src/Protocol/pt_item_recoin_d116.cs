/*
 * Pt payload pairing a signed item_id with an item_prop_list of unsigned values that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_item_recoin_d116 : Pt
	{
		public int item_id;
		public List<uint> item_prop_list = new List<uint>();
	}
}
