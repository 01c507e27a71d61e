/*
 * Pt payload whose ply_list holds scene_ply entries and starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	/// <summary>其他玩家进入视野</summary>
	public class pt_scene_add_ply_c005 : Pt
	{
		public List<scene_ply> ply_list = new List<scene_ply>();
	}
}
