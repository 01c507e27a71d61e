/*
 * Derives from Pt, holding one list of signed action and unsigned data pairs.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_entourage_succeed_d118 : Pt
	{
		public List<pt_entourage_succeed_d118__get_success_list> get_success_list = new List<pt_entourage_succeed_d118__get_success_list>();
	}
}
