/// <summary>
/// 巅峰宝箱：服务端数据与客户端开启状态
/// </summary>
public class TFBoxInfo
{
	public enum State
	{
		Lock,		//未开启
		Open,		//已开启，可领取
		Processing,	//开启倒计时中
	}
	public enum Type
	{
	}

	public TFBoxServerData serverData;
	/// <summary>
	/// Starts as Lock, and only the CurState setter changes it.
	/// </summary>
	protected State curState = State.Lock;

	public TFBoxInfo(TFBoxServerData _data)
	{
		serverData = _data;
	}

	public State CurState
	{
		get { return curState; }
		set { curState = value; }
	}

	/// <summary>
	/// Replaces the server data without touching the open state.
	/// </summary>
	public void UpdateData(TFBoxServerData _data)
	{
		serverData = _data;
	}
}
