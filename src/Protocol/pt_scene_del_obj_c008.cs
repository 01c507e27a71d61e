/*
 * Pt payload pairing an unsigned obj_sort with an oid_list of id_list entries that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	/// <summary>对象离开视野：obj_sort 为对象类型（ObjectType）</summary>
	public class pt_scene_del_obj_c008 : Pt
	{
		public uint obj_sort;
		public List<id_list> oid_list = new List<id_list>();
	}
}
