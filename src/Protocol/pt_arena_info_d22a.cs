/*
 * Derives from Pt: four signed integers plus a challenge_list collection, named others, that
 * starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_arena_info_d22a : Pt
	{
		public int challnum;
		public int fighting;
		public List<challenge_list> others = new List<challenge_list>();
		public int rank;
		public int reflushtime;
	}
}
