/// <summary>
/// Battle outcome: None as zero, then Fail, then Win.
/// </summary>
public enum BattleResult
{
	None,
	Fail,
	Win,
}
