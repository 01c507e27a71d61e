/*
 * Pt subclass holding one list of unsigned id, count and type triples.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_draw_d127 : Pt
	{
		public List<pt_draw_d127__draw_item_list> draw_item_list = new List<pt_draw_d127__draw_item_list>();
	}
}
