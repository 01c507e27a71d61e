/// <summary>
/// 功能红点与进度提示的标签（MainPlayerMng.AddRedPoint / UpdateFunProcess）
/// </summary>
public enum FunctionTipTag
{
	/// <summary>
	/// Values are implicit from 0 upward, so inserting a member shifts every later tag's value.
	/// </summary>
	Skill,
	Mastery,
	Entourage,
	StarUp,
	Military,
	Strenge,
	Inlay,
	Forge,
	Mount,
	Pet,
	Relic,
	Achievement,
	Arena,
	DailyHelper,
	HeroBattle,
	HeroExpedition,
	Luck,
	PostReward,
	SearchTreasure,
	Union,
}
