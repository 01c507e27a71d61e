/*
 * Pt payload whose monster_list holds scene_monster entries and starts empty rather than null
 * before it is filled.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	/// <summary>怪物进入视野（已在场景中的按 mid 更新）</summary>
	public class pt_scene_add_monster_c006 : Pt
	{
		public List<scene_monster> monster_list = new List<scene_monster>();
	}
}
