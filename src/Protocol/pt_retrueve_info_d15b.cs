/*
 * Pt payload carrying a retrueve_info list, named after its element type, that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_retrueve_info_d15b : Pt
	{
		public List<retrueve_info> retrueve_info = new List<retrueve_info>();
	}
}
