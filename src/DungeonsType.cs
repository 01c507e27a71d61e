/// <summary>
/// 副本类型（DungeonRef.dungeonsType）
/// </summary>
public enum DungeonsType
{
	/// <summary>
	/// Values count up from 1, so HERO is 2 and ARENA is 10.
	/// </summary>
	NORMAL = 1,
	HERO,
	GOLD,
	EXP,
	GRASS,
	GUILD,
	STORY,
	STORYDUNGEONS,
	CLIMBTOWER,
	ARENA,
}
