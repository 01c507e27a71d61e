/// <summary>
/// 玩家（主角与其他玩家）
/// </summary>
public class PlayerBase : SmartActor
{
	public new PlayerBaseInfo actorInfo
	{
		// Yields null when the stored info is not a PlayerBaseInfo.
		get { return base.actorInfo as PlayerBaseInfo; }
		set { base.actorInfo = value; }
	}
}
