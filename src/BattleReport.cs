/// <summary>
/// Battle report kinds; None is zero and the rest follow declaration order.
/// </summary>
public enum BattleReport
{
	None,
	BATTLE_REPORT_DIXIN,
	DartProtect,
	Dyhbl,
	Emgc,
	FightPointOne,
	FightPointTwo,
	Flag,
	Hyzwdfn,
	Melee,
	Moba,
	Resource,
	Rmrg,
	Syswz,
}
