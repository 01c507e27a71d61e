/*
 * Pt payload whose recycle_list field holds recycle_list entries and starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_req_item_recycle_d104 : Pt
	{
		public List<recycle_list> recycle_list = new List<recycle_list>();
	}
}
