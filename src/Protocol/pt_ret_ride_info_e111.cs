/*
 * Pt payload of unsigned ride fields, including six numbered slots eq1 to eq6, plus a signed
 * ride_state and an r_skin list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_ret_ride_info_e111 : Pt
	{
		public uint currskin;
		public uint eq1;
		public uint eq2;
		public uint eq3;
		public uint eq4;
		public uint eq5;
		public uint eq6;
		public uint exp;
		public uint fighting;
		public uint ride_id;
		public int ride_state;
		public uint ride_type;
		public List<r_skin> skin = new List<r_skin>();
	}
}
