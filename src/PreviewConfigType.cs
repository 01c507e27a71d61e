/// <summary>
/// One-member enum passed in when previewing a monster model.
/// </summary>
public enum PreviewConfigType
{
	Task,
}
