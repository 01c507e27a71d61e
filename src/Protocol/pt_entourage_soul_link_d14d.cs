/*
 * Pt subclass carrying an entourage_soul_link list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_entourage_soul_link_d14d : Pt
	{
		public List<entourage_soul_link> entourage_soul_link = new List<entourage_soul_link>();
	}
}
