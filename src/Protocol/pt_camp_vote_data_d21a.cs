/*
 * Pt subclass with a camp_vote_list collection and a signed can_vote.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_camp_vote_data_d21a : Pt
	{
		public List<camp_vote_list> campvotes = new List<camp_vote_list>();
		public int can_vote;
	}
}
