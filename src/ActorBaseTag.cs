/// <summary>
/// 角色基础数值（服务端 property.sort 为 TYPE_BASE 时的 type，也是资源类物品 serverResId 的取值）
/// </summary>
public enum ActorBaseTag
{
	Level = 1,
	Exp = 2,
	CurHP = 3,
	CurMP = 4,
	/// <summary>金币</summary>
	Coin = 5,
	/// <summary>钻石</summary>
	Diamond = 6,
	/// <summary>绑定钻石</summary>
	BindDiamond = 7,
	FightValue = 8,
	/// <summary>荣誉</summary>
	Hornor = 9,
	/// <summary>军衔等级</summary>
	MilitaryLv = 10,
	/// <summary>巅峰等级</summary>
	PeakLv = 11,
	VipLevel = 12,
	VipExp = 13,
	/// <summary>疲劳（体力）</summary>
	Tird = 14,
	/// <summary>勋章（正义值）</summary>
	Emblem = 15,
	Physical = 16,
	ExtraExp = 17,
	TOTAL,
}
