/// <summary>
/// 好友界面当前页签对应的关系
/// </summary>
public enum MyRelationType
{
	FRIEND,
	ENEMY,
	BLACKLIST,
}
