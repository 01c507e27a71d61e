namespace st.net.NetBase
{
	/// <summary>
	/// 排队位置；index 为 0 时轮到进入，随后服务器发来角色信息
	/// </summary>
	public class pt_queue_info_b105 : Pt
	{
		public int index;
	}
}
