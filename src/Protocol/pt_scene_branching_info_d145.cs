/*
 * Pt payload carrying a scene_branching_info list, named after its element type, that is created
 * empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_scene_branching_info_d145 : Pt
	{
		public List<scene_branching_info> scene_branching_info = new List<scene_branching_info>();
	}
}
