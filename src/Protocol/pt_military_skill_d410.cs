/*
 * Pt payload pairing a military_skill_info list, which starts empty, with an unsigned
 * use_skill_id.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_military_skill_d410 : Pt
	{
		public List<military_skill_info> military_skill_list = new List<military_skill_info>();
		public uint use_skill_id;
	}
}
