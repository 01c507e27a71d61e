/*
 * Builds a player actor from an OtherPlayerInfo and exposes that info with its narrower type.
 */
using UnityEngine;

/// <summary>
/// 场景中的其他玩家
/// </summary>
public class OtherPlayer : PlayerBase
{
	public new OtherPlayerInfo actorInfo
	{
		// Yields null when the stored info is some other ActorInfo type.
		get { return base.actorInfo as OtherPlayerInfo; }
		set { base.actorInfo = value; }
	}

	public static OtherPlayer Create(OtherPlayerInfo _info, Transform _parent)
	{
		return Build<OtherPlayer>("OtherPlayer[" + _info.ServerInstanceID + "]", _info, ObjectType.Player, _parent);
	}
}
