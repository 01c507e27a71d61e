/*
 * Pt subclass carrying an item_list collection that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_copy_rewards_info_d173 : Pt
	{
		public List<item_list> item_list = new List<item_list>();
	}
}
