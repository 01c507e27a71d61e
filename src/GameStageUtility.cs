/*
 * Looks up players, NPCs, monsters and dropped items on a stage by object type and id. Each lookup
 * returns null when the stage is null, and the as cast also gives null when the object found has
 * another class. CheckPosition tests whether a map point is near a scene position.
 */
using UnityEngine;

/// <summary>
/// 按类型从阶段中取对象，以及位置检查
/// </summary>
public static class GameStageUtility
{
	public static OtherPlayer GetOtherPlayer(GameStage _stage, ulong _id)
	{
		return _stage == null ? null : _stage.GetObject(ObjectType.Player, _id) as OtherPlayer;
	}

	public static NPC GetNPC(GameStage _stage, ulong _id)
	{
		return _stage == null ? null : _stage.GetObject(ObjectType.NPC, _id) as NPC;
	}

	public static Monster GetMonster(GameStage _stage, ulong _id)
	{
		return _stage == null ? null : _stage.GetObject(ObjectType.MOB, _id) as Monster;
	}

	public static DropItem GetDropItem(GameStage _stage, ulong _id)
	{
		return _stage == null ? null : _stage.GetObject(ObjectType.DropItem, _id) as DropItem;
	}

	/// <summary>
	/// 场景没有寻路网格：地图点 _mapPos（x 为场景 x，y 为场景 z）在场景范围内（不为负）且离起点不超过两格即可站立
	/// </summary>
	public static bool CheckPosition(Vector3 _from, Vector2 _mapPos)
	{
		if (_mapPos.x < 0f || _mapPos.y < 0f) return false;
		// The map y is compared with the scene z. Example: from (10, 0, 5), the point (11.5, 7)
		// passes because 1.5 and 2 are both within 2, but (11.5, 7.5) fails.
		return Mathf.Abs(_mapPos.x - _from.x) <= 2f && Mathf.Abs(_mapPos.y - _from.z) <= 2f;
	}
}
