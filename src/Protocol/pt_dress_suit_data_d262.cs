/*
 * Derives from Pt, holding one list of single-id entries that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_dress_suit_data_d262 : Pt
	{
		public List<pt_dress_suit_data_d262__dress_suit_list> dress_suit_list = new List<pt_dress_suit_data_d262__dress_suit_list>();
	}
}
