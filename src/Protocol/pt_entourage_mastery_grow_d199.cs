/*
 * Pt subclass carrying an entourage_mastery_info list, each entry holding its own mastery entries.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_entourage_mastery_grow_d199 : Pt
	{
		public List<entourage_mastery_info> entourage_mastery_info = new List<entourage_mastery_info>();
	}
}
