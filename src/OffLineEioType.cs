/// <summary>
/// 离线经验的领取方式
/// </summary>
public enum OffLineEioType
{
	FREE = 1,	//免费
	COIN = 2,	//金币
	DION = 3,	//钻石
}
