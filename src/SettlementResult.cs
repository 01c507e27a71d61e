/// <summary>
/// A settlement outcome with two values; Fail is the default zero value.
/// </summary>
public enum SettlementResult
{
	Fail,
	Win,
}
