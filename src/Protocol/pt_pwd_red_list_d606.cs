/*
 * Pt payload whose reds field holds pwd_red_list entries and is created empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_pwd_red_list_d606 : Pt
	{
		public List<pwd_red_list> reds = new List<pwd_red_list>();
	}
}
