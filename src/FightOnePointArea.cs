/// <summary>
/// Three areas, Blue, Green and Red, with implicit values 0, 1 and 2.
/// </summary>
public enum FightOnePointArea
{
	Blue,
	Green,
	Red,
}
