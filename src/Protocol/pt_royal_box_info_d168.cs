/*
 * Pt payload with a signed royal_box_astrict, an unsigned royal_box_time and a royal_box_list that
 * starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_royal_box_info_d168 : Pt
	{
		public int royal_box_astrict;
		public List<royal_box_list> royal_box_list = new List<royal_box_list>();
		public uint royal_box_time;
	}
}
