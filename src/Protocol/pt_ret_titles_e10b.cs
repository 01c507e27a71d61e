/*
 * Pt payload pairing a title_obj list, which is created empty, with an unsigned used value.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_ret_titles_e10b : Pt
	{
		public List<title_obj> titles = new List<title_obj>();
		public uint used;
	}
}
