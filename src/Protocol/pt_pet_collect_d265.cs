/*
 * Pt payload carrying pet_coll_info entries in pet_collect_list, which is created empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_pet_collect_d265 : Pt
	{
		public List<pet_coll_info> pet_collect_list = new List<pet_coll_info>();
	}
}
