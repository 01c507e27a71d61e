/// <summary>
/// 限时活动（战场等）的开放状态，服务端 stat 的值
/// </summary>
public enum TimeState
{
	OPENED = 1,	//开放中
}
