/// <summary>
/// Maps are listed by name, not by number; BATTLE_MAP_END's value, 5, equals the number of maps
/// before it.
/// </summary>
public enum BattleMap
{
	MapFive,
	MapFour,
	MapOne,
	MapThree,
	MapTwo,
	BATTLE_MAP_END,
}
