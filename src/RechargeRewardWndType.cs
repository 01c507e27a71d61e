/// <summary>
/// 充值奖励主界面的分页
/// </summary>
public enum RechargeRewardWndType
{
	/// <summary>
	/// Values follow declaration order (FRIST is 0), so reordering shifts every later tab.
	/// </summary>
	FRIST,				//首充
	WEEK,				//周卡月卡
	LOGINRED,			//登录红包
	GROW,				//成长基金
	DAYCHARGE,			//连续充值
	REPEAT,				//累计充值
	SINGLE,				//单笔充值
	CHARGEGIFT,			//充值礼包
	RECHARGERANK,		//充值排行
	CONSUMERANK,		//消费排行
	CONTINUERECHARGE,	//GM连续充值
	FULLCHARGE,			//GM全服充值
	TIMELIMITBAG,		//限时礼包
}
