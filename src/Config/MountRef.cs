/*
 * Holds a mount row with level and mountId, item and feed ids, explain, text and model strings,
 * and a name height offset. It also has four Vector3 points and preview values, a RecastType and a
 * MountProp list, plus the table. The row has no id field of its own.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 配置表行
/// </summary>
public class MountRef
{
	public int level;
	public int mountId;
	public string mountName;
	public int itemID;
	public int feedID;
	public int explain;
	public string text;
	public string mountModel;
	public float addNameHigh;
	public Vector3 frontPoint;
	public Vector3 behindPoint;
	public Vector3 previewPscale;
	public Vector3 previewRscale;
	/// <summary>
	/// RecastType is an enum, so it reads as 0 when the data leaves it unset.
	/// </summary>
	public RecastType recastType;
	public List<MountProp> propList = new List<MountProp>();
}

/// <summary>
/// 配置表（MountRef 的行表）
/// </summary>
public class MountRefTable : AssetTable
{
	public List<MountRef> infoList = new List<MountRef>();
}
