public enum EntourageTalkType
{
	/// <summary>
	/// CALL is the only value, and it is 0.
	/// </summary>
	CALL,
}
