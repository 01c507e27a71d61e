/// <summary>
/// The days are in alphabetical order, so the values don't line up with DayOfWeek.
/// </summary>
public enum BattleOpenDays
{
	Everyday,
	Friday,
	Monday,
	Saturday,
	Sunday,
	Thursday,
	Tuesday,
	Wednesday,
}
