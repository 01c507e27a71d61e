/// <summary>
/// An enum with a single value, oneday, equal to 0.
/// </summary>
public enum SevenLoginReward
{
	oneday,
}
