/*
 * Pt payload whose masterys field holds mastery_list entries and is created empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_mastery_d020 : Pt
	{
		public List<mastery_list> masterys = new List<mastery_list>();
	}
}
