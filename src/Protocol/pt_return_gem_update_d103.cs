/*
 * Pt payload with a gem_list collection plus a const OPCODE, which belongs to the type rather than
 * to each instance.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_return_gem_update_d103 : Pt
	{
		public List<gem_list> gem_list = new List<gem_list>();
		public const int OPCODE = 0xd103;
	}
}
