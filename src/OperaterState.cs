/// <summary>
/// 聊天消息附带的可点操作
/// </summary>
public enum OperaterState
{
	NONE = 0,
}
