/// <summary>
/// An enum of three history kinds with the values 0, 1 and 2.
/// </summary>
public enum HistoryState
{
	AddFriends,
	Enemy,
	Praise,
}
