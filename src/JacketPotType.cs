/// <summary>
/// Enum with two values, RANDCHEST and SYSTEMFINDBACK, and no behaviour.
/// </summary>
public enum JacketPotType
{
	RANDCHEST,
	SYSTEMFINDBACK,
}
