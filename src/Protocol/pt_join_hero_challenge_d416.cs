/*
 * Pt payload pairing an unsigned hero_challenge_id_list, created empty, with an unsigned seq
 * value.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_join_hero_challenge_d416 : Pt
	{
		public List<uint> hero_challenge_id_list = new List<uint>();
		public uint seq;
	}
}
