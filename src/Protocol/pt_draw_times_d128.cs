/*
 * Derives from Pt: an unsigned draw_astrict, a signed half and a list of five-field draw_times
 * entries.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_draw_times_d128 : Pt
	{
		public uint draw_astrict;
		public List<pt_draw_times_d128__draw_times> draw_times = new List<pt_draw_times_d128__draw_times>();
		public int half;
	}
}
