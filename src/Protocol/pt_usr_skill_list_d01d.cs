/*
 * Derived from Pt; wraps one other_usr_skill list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	/// <summary>主角技能列表（全部或有变化的技能）：等级、装备的符文、已获得的符文</summary>
	public class pt_usr_skill_list_d01d : Pt
	{
		public List<other_usr_skill> skill_list = new List<other_usr_skill>();
	}
}
