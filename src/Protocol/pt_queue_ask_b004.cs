namespace st.net.NetBase
{
	/// <summary>
	/// 用某个角色排队进入游戏
	/// </summary>
	public class pt_queue_ask_b004 : Pt
	{
		public uint uid;
	}
}
