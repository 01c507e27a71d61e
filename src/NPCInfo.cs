/*
 * Builds a scene NPC's actor data from its configuration row instead of from a server packet. It
 * sets position and direction from the row, a fixed level of 1 and a health of 100 out of 100. It
 * then exposes the row's name, icon, function, talk and focus values.
 */
using UnityEngine;

/// <summary>
/// 场景 NPC 信息，来自场景 NPC 配置行：实例 ID 与类型都是配置 ID
/// </summary>
public class NPCInfo : ActorInfo
{
	protected SceneNPCRef refData;

	public NPCInfo(SceneNPCRef _ref)
	{
		refData = _ref;
		serverData = new ActorData();
		// The configuration id fills both serverInstanceID and prof, so Type and the instance id
		// give the same number.
		serverData.serverInstanceID = (uint)_ref.id;
		serverData.prof = _ref.id;
		serverData.startPosX = _ref.x;
		serverData.startPosY = _ref.y;
		serverData.startPosZ = _ref.z;
		serverData.dir = _ref.dir;
		serverData.baseValueDic[ActorBaseTag.Level] = 1;
		serverData.baseValueDic[ActorBaseTag.CurHP] = 100;
		serverData.propertyValueDic[ActorPropertyTag.HPLIMIT] = 100;
	}

	public int Type { get { return refData.id; } }
	/// <summary>
	/// The string properties return an empty string when the row's field is null.
	/// </summary>
	public override string Name { get { return refData.name ?? string.Empty; } }
	public string IconName { get { return refData.icon ?? string.Empty; } }
	public int Function { get { return refData.function; } }
	public string Talk { get { return refData.talk ?? string.Empty; } }
	public float FocusX { get { return refData.focusX; } }
	public float FocusY { get { return refData.focusY; } }
	public float FocusDistance { get { return refData.focusDistance; } }
	public Vector3 StartPos { get { return new Vector3(serverData.startPosX, serverData.startPosY, serverData.startPosZ); } }
	public int Dir { get { return serverData.dir; } }
}
