/*
 * A config row with a reward box id, a list of enemy group ids, a scene id and a Unity Vector3,
 * which is why UnityEngine is imported; the table keeps the rows in a list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 配置表行（Config/archeologyPoint）
/// </summary>
public class ArcheologyPointRef
{
	public int id;
	public int rewardBoxId;
	public List<int> enemyGroupList = new List<int>();
	public int sceneId;
	public Vector3 coordinate;
}

/// <summary>
/// 配置表（ArcheologyPointRef 的行表）
/// </summary>
public class ArcheologyPointRefTable : AssetTable
{
	public List<ArcheologyPointRef> infoList = new List<ArcheologyPointRef>();
}
