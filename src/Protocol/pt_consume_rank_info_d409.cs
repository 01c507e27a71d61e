/*
 * Pt subclass with a consume_rank_list collection and an unsigned rank.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_consume_rank_info_d409 : Pt
	{
		public List<consume_rank_list> consume_rank_list = new List<consume_rank_list>();
		public uint rank;
	}
}
