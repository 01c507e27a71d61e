/*
 * Pt payload with an unsigned diamo, a signed sort and an id_list collection that is created
 * empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_ret_gamble_price_e125 : Pt
	{
		public uint diamo;
		public List<id_list> ids = new List<id_list>();
		public int sort;
	}
}
