/*
 * Pt payload pairing an unsigned oid with a property_list of property entries that is created
 * empty rather than null.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	/// <summary>对象数值变化：oid 为主角或场景中对象的实例 ID，每项按 sort 为基础数值或属性（MainPlayerInfo.ChangeValue）</summary>
	public class pt_scene_obj_property_c00b : Pt
	{
		public uint oid;
		public List<property> property_list = new List<property>();
	}
}
