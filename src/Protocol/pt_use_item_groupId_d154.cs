/*
 * Protocol class derived from Pt that wraps a list of group entries, each a group_id with its
 * group_id_time, starting empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_use_item_groupId_d154 : Pt
	{
		public List<pt_use_item_groupId_d154__use_item_groupId> use_item_groupId = new List<pt_use_item_groupId_d154__use_item_groupId>();
	}
}
