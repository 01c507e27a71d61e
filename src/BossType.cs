/// <summary>
/// Two boss kinds, FIGHT as zero and TOGETHER as one.
/// </summary>
public enum BossType
{
	FIGHT,
	TOGETHER,
}
