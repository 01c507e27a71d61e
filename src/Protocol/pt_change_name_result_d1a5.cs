namespace st.net.NetBase
{
	/// <summary>
	/// 改名结果：result 为 0 成功（name 为新名字），否则为提示编号
	/// </summary>
	public class pt_change_name_result_d1a5 : Pt
	{
		public int result;
		public string name = string.Empty;
	}
}
