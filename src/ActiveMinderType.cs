/// <summary>
/// An enum whose only member, NONE, is the zero value.
/// </summary>
public enum ActiveMinderType
{
	NONE,
}
