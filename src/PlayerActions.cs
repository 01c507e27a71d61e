/// <summary>
/// 寻宝请求的 action
/// </summary>
public enum PlayerActions
{
	/// <summary>
	/// These numbers are sent as action codes; changing one changes the request sent.
	/// </summary>
	WildeTreature = 1360,		//野外寻宝
	TreatureTeam = 1361,		//组队寻宝
	TreatureReload = 1362,		//刷新宝藏
	RefreshTreasure = 1363,		//刷新寻宝
	TreatureReward = 1364,		//领取寻宝奖励
	AdventureMultiple = 1365,	//多倍奇遇
}
