/*
 * Derived from Pt; the three string fields default to string.Empty and server_id is a signed int.
 */
namespace st.net.NetBase
{
	/// <summary>
	/// 登录请求（账号、密码、服务器编号、渠道）
	/// </summary>
	public class pt_usr_login_b001 : Pt
	{
		public string account = string.Empty;
		public string password = string.Empty;
		public int server_id;
		public string source_id = string.Empty;
	}
}
