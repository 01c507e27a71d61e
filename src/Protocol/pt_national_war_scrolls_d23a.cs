/*
 * Pt payload whose present_scrolls field holds present_entourage_scrolls entries and starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_national_war_scrolls_d23a : Pt
	{
		public List<present_entourage_scrolls> present_scrolls = new List<present_entourage_scrolls>();
	}
}
