/// <summary>
/// 充值奖励的领取状态
/// </summary>
public enum ChargeRewardState
{
	CanNotGet,	//未达成
	CanGet,		//可领取
	HasGot,		//已领取
}
