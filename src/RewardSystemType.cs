/// <summary>
/// 奖励系统（服务端 rewards_type / success_action 的取值）
/// </summary>
public enum RewardSystemType
{
	SevenDaysReward = 1,
	PlayerLevelReward = 2,
	OnlineReward = 3,
	Sign = 4,
	PassWordRed = 5,
	EquipImp = 6,
	HeroAwake = 7,
	Gs = 8,
}
