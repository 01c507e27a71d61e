/*
 * Pt payload holding two unsigned lists, sign_list and sign_rewards_list, both created empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_return_sign_d105 : Pt
	{
		public List<uint> sign_list = new List<uint>();
		public List<uint> sign_rewards_list = new List<uint>();
	}
}
