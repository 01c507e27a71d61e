namespace st.net.NetBase
{
	/// <summary>
	/// 创建角色结果：result 为 0 成功，否则为提示编号
	/// </summary>
	public class pt_create_usr_result_b103 : Pt
	{
		public int result;
		public uint uid;
	}
}
