/*
 * Two unsigned values plus a list of stat_item_list entries that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class diamond_lev_list
	{
		public uint day;
		public uint diam_Lev;
		public List<stat_item_list> items = new List<stat_item_list>();
	}
}
