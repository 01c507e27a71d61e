/// <summary>
/// Three relation kinds, numbered 0 to 2 in declaration order.
/// </summary>
public enum RelationType
{
	NOAUTOMATEDATTACKS,
	NO_ATTAK,
	FRIENDLY,
}
