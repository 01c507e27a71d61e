/*
 * Pt payload with unsigned id and times values, plus an items list of pt_ret_fast_copy_e127__items
 * rows that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_ret_fast_copy_e127 : Pt
	{
		public uint id;
		public List<pt_ret_fast_copy_e127__items> items = new List<pt_ret_fast_copy_e127__items>();
		public uint times;
	}
}
