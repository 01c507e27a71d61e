/*
 * Protocol class derived from Pt that holds kill counters, score, rank values, a signed result and
 * a list of item ID and count pairs.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_war_over_e121 : Pt
	{
		public uint continuekill;
		public uint cpl;
		public uint id;
		public List<pt_war_over_e121__items> items = new List<pt_war_over_e121__items>();
		public uint killc;
		public uint killm;
		public uint killrank;
		public uint killu;
		public uint prev;
		/// <summary>
		/// result is the one signed field here; all the counters around it are uint.
		/// </summary>
		public int result;
		public uint score;
		public uint usrkill;
	}
}
