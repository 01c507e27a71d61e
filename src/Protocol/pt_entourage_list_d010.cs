/*
 * Pt subclass nesting whole pt_entourage_info_d011 instances in one list.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_entourage_list_d010 : Pt
	{
		public List<pt_entourage_info_d011> entourage_list = new List<pt_entourage_info_d011>();
	}
}
