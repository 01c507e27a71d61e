/*
 * Pt payload carrying a relation_info list, in a field that shares its element type's name.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_recommend_friends_list_d109 : Pt
	{
		public List<relation_info> relation_info = new List<relation_info>();
	}
}
