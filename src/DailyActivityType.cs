/// <summary>
/// Daily activity kinds; only Sign is declared.
/// </summary>
public enum DailyActivityType
{
	Sign,
}
