/*
 * Pt payload with unsigned coin, exp and times values, a signed copy, and an item_list collection
 * that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_ret_fast_trials_e119 : Pt
	{
		public uint coin;
		public int copy;
		public uint exp;
		public List<item_list> items = new List<item_list>();
		public uint times;
	}
}
