/*
 * Pt payload holding an item_des list, created empty so it is not null before it is filled.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_item_chg_d008 : Pt
	{
		public List<item_des> item_list = new List<item_des>();
	}
}
