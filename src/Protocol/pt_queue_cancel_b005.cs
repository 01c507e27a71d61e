namespace st.net.NetBase
{
	/// <summary>
	/// 取消排队
	/// </summary>
	public class pt_queue_cancel_b005 : Pt
	{
	}
}
