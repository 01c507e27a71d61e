/*
 * Pt subclass carrying a blacklist_list collection that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_blacklist_info_d181 : Pt
	{
		public List<blacklist_list> blacklist_list = new List<blacklist_list>();
	}
}
