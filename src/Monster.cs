/*
 * Scene monster whose actorInfo is read as MonsterInfo. Create names the object after the server
 * instance ID, e.g. "Monster[42]".
 */
using UnityEngine;

/// <summary>
/// 场景中的怪物
/// </summary>
public class Monster : SmartActor
{
	public new MonsterInfo actorInfo
	{
		get { return base.actorInfo as MonsterInfo; }
		set { base.actorInfo = value; }
	}

	public static Monster Create(MonsterInfo _info, Transform _parent)
	{
		return Build<Monster>("Monster[" + _info.ServerInstanceID + "]", _info, ObjectType.MOB, _parent);
	}
}
