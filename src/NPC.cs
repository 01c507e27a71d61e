/*
 * Represents a scene NPC as an actor whose dialogue camera focus comes from its NPCInfo, created
 * through the shared Build helper with ObjectType.NPC.
 */
using UnityEngine;

/// <summary>
/// 场景中的 NPC；Focus 为对话时镜头的偏移与距离
/// </summary>
public class NPC : SmartActor
{
	public new NPCInfo actorInfo
	{
		get { return base.actorInfo as NPCInfo; }
		set { base.actorInfo = value; }
	}

	/// <summary>
	/// Each focus value falls back to zero while actorInfo holds no NPCInfo.
	/// </summary>
	public float FocusX { get { return actorInfo == null ? 0f : actorInfo.FocusX; } }
	public float FocusY { get { return actorInfo == null ? 0f : actorInfo.FocusY; } }
	public float FocusDistance { get { return actorInfo == null ? 0f : actorInfo.FocusDistance; } }

	public static NPC Create(NPCInfo _info, Transform _parent)
	{
		return Build<NPC>("NPC[" + _info.ServerInstanceID + "]", _info, ObjectType.NPC, _parent);
	}
}
