/*
 * Holds a row with an id, a sceneId and a Vector3 position, plus the AssetTable listing such rows.
 * position stays at the origin when the data leaves it unset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 配置表行
/// </summary>
public class MonsterDistributionRef
{
	public int id;
	public int sceneId;
	public Vector3 position;
}

/// <summary>
/// 配置表（MonsterDistributionRef 的行表）
/// </summary>
public class MonsterDistributionRefTable : AssetTable
{
	public List<MonsterDistributionRef> infoList = new List<MonsterDistributionRef>();
}
