/*
 * Pt payload whose achieves field holds achieve entries and is created empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_ret_achieves_e11a : Pt
	{
		public List<achieve> achieves = new List<achieve>();
	}
}
