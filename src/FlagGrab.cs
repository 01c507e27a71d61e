/// <summary>
/// Two flag states, Got and Lost, with implicit values 0 and 1.
/// </summary>
public enum FlagGrab
{
	Got,
	Lost,
}
