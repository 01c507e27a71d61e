/*
 * Pt payload with an unsigned id, a signed sort and a memebers list of match_succ_list entries
 * that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_match_succ_d218 : Pt
	{
		public uint id;
		public List<match_succ_list> memebers = new List<match_succ_list>();
		public int sort;
	}
}
