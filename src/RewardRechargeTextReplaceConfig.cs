/// <summary>
/// 充值奖励界面用到的文本替换表ID
/// </summary>
public enum RewardRechargeTextReplaceConfig
{
	SINGLE_RECHARGE_CAN_GET = 1,	//单笔充值可领取
}
