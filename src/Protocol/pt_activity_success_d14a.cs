/*
 * Derives from Pt, carrying one list of single-uint entries that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_activity_success_d14a : Pt
	{
		public List<pt_activity_success_d14a__get_success_list> get_success_list = new List<pt_activity_success_d14a__get_success_list>();
	}
}
