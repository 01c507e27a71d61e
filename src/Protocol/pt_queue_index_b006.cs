namespace st.net.NetBase
{
	/// <summary>
	/// 查询排队位置
	/// </summary>
	public class pt_queue_index_b006 : Pt
	{
	}
}
