/// <summary>
/// Derives from GameStage and declares an EventType enum that has no values.
/// </summary>
public class UpdateAssetStage : GameStage
{
	public enum EventType
	{
	}
}
