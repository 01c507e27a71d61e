/*
 * Protocol class derived from Pt that wraps a plain list of uint boss IDs, starting empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_wild_boss_screen_list_d609 : Pt
	{
		public List<uint> boss_ids = new List<uint>();
	}
}
