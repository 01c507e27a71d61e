using System.Collections.Generic;

namespace st.net.NetBase
{
	/// <summary>宠物进入视野（含主角出战的宠物）：pet_id 为宠物实例 ID，uid 为主人，pet_type 为宠物配置 ID</summary>
	public class pt_scene_add_pet_c007 : Pt
	{
		public List<pet_list> pet_list = new List<pet_list>();
	}
}
