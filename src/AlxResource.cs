/// <summary>
/// Members take their values in declaration order, 0 to 3, so Three is 2 and Two is 3.
/// </summary>
public enum AlxResource
{
	None,
	One,
	Three,
	Two,
}
