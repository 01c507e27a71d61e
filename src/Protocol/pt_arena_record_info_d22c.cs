/*
 * Pt subclass holding an arena_record list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_arena_record_info_d22c : Pt
	{
		public List<arena_record> records = new List<arena_record>();
	}
}
