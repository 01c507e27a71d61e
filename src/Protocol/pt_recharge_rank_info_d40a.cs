/*
 * Pt payload pairing an unsigned rank with a recharge_rank_list collection that is created empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_recharge_rank_info_d40a : Pt
	{
		public uint rank;
		public List<recharge_rank_list> recharge_rank_list = new List<recharge_rank_list>();
	}
}
