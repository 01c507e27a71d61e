/// <summary>
/// 服务器状态（服务器列表中的 status）
/// </summary>
public enum SeverStatusType
{
	Empty = 1,
	Busy = 2,
	Full = 3,
	New = 4,
	Maintain = 5,
	Close = 6,
	Introduce = 7,
}
