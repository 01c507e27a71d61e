/// <summary>
/// Class whose only member is a nested enum with one value.
/// </summary>
public class PopoutGifts
{
	public enum PoPoutGiftsMode
	{
		GATHERNOPLAY,
	}
}
