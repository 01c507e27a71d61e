/// <summary>
/// 充值奖励种类（服务端 charge_active.sort）
/// </summary>
public enum ChargeRewardType
{
	/// <summary>
	/// Values must match the server's sort field, so do not renumber them.
	/// </summary>
	Week = 1,				//周卡
	Month = 2,				//月卡
	ChargeLoginReward = 3,	//登录红包
	ChargeGrowReward = 4,	//成长基金
	ContinueReward = 5,		//连续充值
	DaysCharge = 6,			//累计天数充值
}
