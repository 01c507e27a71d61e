/*
 * Pt subclass carrying a challenge_list collection, the same element type as
 * pt_arena_info_d22a.others.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_challenger_reflush_d22b : Pt
	{
		public List<challenge_list> challengers = new List<challenge_list>();
	}
}
