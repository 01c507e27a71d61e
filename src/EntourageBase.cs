/// <summary>
/// 随从（主角的与其他玩家的）
/// </summary>
public class EntourageBase : SmartActor
{
	/// <summary>
	/// The getter casts with as, so any other info type reads as null.
	/// </summary>
	public new EntourageInfo actorInfo
	{
		get { return base.actorInfo as EntourageInfo; }
		set { base.actorInfo = value; }
	}
}
