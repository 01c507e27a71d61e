/// <summary>
/// Names four battlefield kinds; their values follow declaration order from zero.
/// </summary>
public enum BattleFieldType
{
	NORMAL,
	Brawling,
	Camp,
	Cooperation,
}
