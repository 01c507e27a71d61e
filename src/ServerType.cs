/// <summary>
/// 当前连接的服务器
/// </summary>
public enum ServerType
{
	NONE,
	QUEUE_SERVER,
	GAME_SERVER,
}
