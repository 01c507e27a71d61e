/*
 * Pt payload with unsigned prof and camp values, plus a name string that defaults to empty rather
 * than null.
 */
namespace st.net.NetBase
{
	/// <summary>
	/// 创建角色（职业、名字、阵营）
	/// </summary>
	public class pt_req_create_usr_b002 : Pt
	{
		public uint prof;
		public string name = string.Empty;
		public uint camp;
	}
}
