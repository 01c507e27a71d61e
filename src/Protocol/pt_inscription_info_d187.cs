/*
 * Pt payload whose inscription_list holds pt_inscription_info_d187__inscription_list rows and
 * starts as an empty list.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_inscription_info_d187 : Pt
	{
		public List<pt_inscription_info_d187__inscription_list> inscription_list = new List<pt_inscription_info_d187__inscription_list>();
	}
}
