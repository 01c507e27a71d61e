/*
 * Pt subclass carrying a growth_bible_list collection named bible_list.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_growth_bible_info_d178 : Pt
	{
		public List<growth_bible_list> bible_list = new List<growth_bible_list>();
	}
}
