using System.Collections.Generic;

namespace st.net.NetBase
{
	/// <summary>对象 Buff 变化：oid 为主角或视野中其他玩家、怪物的实例 ID</summary>
	public class pt_scene_obj_buff_c00c : Pt
	{
		public uint oid;
		public List<obj_buff> buff_list = new List<obj_buff>();
	}
}
