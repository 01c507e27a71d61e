/*
 * Pt subclass holding one list of unsigned action and data pairs.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_get_success_d110 : Pt
	{
		public List<pt_get_success_d110__get_success_list> get_success_list = new List<pt_get_success_d110__get_success_list>();
	}
}
