/*
 * Config row pairing a boss name and monster id with a scene position; the table keeps rows as
 * loaded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 配置表行
/// </summary>
public class WarFightHelpRef
{
	public int id;
	public string bossName;
	public int monsterId;
	public Vector3 point;
}

/// <summary>
/// 配置表（WarFightHelpRef 的行表）
/// </summary>
public class WarFightHelpRefTable : AssetTable
{
	public List<WarFightHelpRef> infoList = new List<WarFightHelpRef>();
}
