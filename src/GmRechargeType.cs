/// <summary>
/// GM充值活动的种类；Week、Month 是周卡（小月卡）、月卡（大月卡）在充值表中的ID
/// </summary>
public enum GmRechargeType
{
	Week = 2,			//周卡
	Month = 3,			//月卡
	/// <summary>
	/// The members after SingleRecharge count up from 10, so AllSpend is 15.
	/// </summary>
	SingleRecharge = 10,//单笔充值
	RepeatRecharge,		//累计充值
	DayCharge,			//每日充值
	DaySpend,			//每日消费
	AllCharge,			//累计充值礼包
	AllSpend,			//累计消费礼包
}
