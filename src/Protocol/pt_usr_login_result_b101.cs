/*
 * Derived from Pt; result is signed, user_id unsigned, and roles starts as an empty
 * create_usr_info list.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	/// <summary>
	/// 登录结果：result 为 0 成功，否则为提示编号；附带账号下的角色
	/// </summary>
	public class pt_usr_login_result_b101 : Pt
	{
		public int result;
		public uint user_id;
		public List<create_usr_info> roles = new List<create_usr_info>();
	}
}
