/// <summary>
/// 充值与奖励活动的操作请求码（pt_action_* 的 action）
/// </summary>
public enum ClienAction
{
	/// <summary>
	/// Sent as the action number, so values must match the server; they run from 1160 to 1175 in
	/// order.
	/// </summary>
	actCliRechargeAskForBusiness = 1160,	//请求充值
	actConfirmActReward = 1161,				//请求奖励领取情况
	actGetActReward = 1162,					//领取活动奖励
	actCliSingleRecharge = 1163,			//单笔充值数据
	actCliRepeateRecharge = 1164,			//累计充值数据
	actCliGiftRecharge = 1165,				//充值礼包数据
	actCliPickSingleRewards = 1166,			//领取单笔充值奖励
	actCliPickRepeateRewards = 1167,		//领取累计充值奖励
	actCliPickGiftRewards = 1168,			//领取充值礼包
	actCliExchangeEntry = 1169,				//兑换活动数据
	actCliExchange = 1170,					//兑换
	actCliLoginGiftEntry = 1171,			//登录礼包数据
	actCliLoginGiftRecive = 1172,			//领取登录礼包
	actCliGetLimitActConf = 1173,			//限时活动配置
	actCliRechargeGetInfo = 1174,			//充值信息
	actCliRechargeRewards = 1175,			//领取充值奖励
}
