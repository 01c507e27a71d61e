/// <summary>
/// Two chapter actions, DETAILS as zero and REWARDS as one.
/// </summary>
public enum ChapterAction
{
	DETAILS,
	REWARDS,
}
