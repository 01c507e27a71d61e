/*
 * Pt payload whose one field is an unsigned item_prop_list, created empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_item_recoin_return_d117 : Pt
	{
		public List<uint> item_prop_list = new List<uint>();
	}
}
