/// <summary>
/// 英雄挑战请求的 action
/// </summary>
public enum ServerMsgFlag
{
	/// <summary>
	/// Every value is set explicitly, so adding or reordering members keeps the existing numbers.
	/// </summary>
	GET_HERO_LIST = 1350,			//挑战列表
	HERO_REQ_MONSTER_DATA = 1351,	//怪物数据
	HERO_REQ_RELOAD_MONSTER = 1352,	//刷新怪物
	HERO_CONTINUE_REQ_KILL = 1353,	//继续挑战
	HERO_GOTO_KILL = 1354,			//前往挑战
}
