/*
 * Holds a mount illusion row and its table. The row has a name, illusionltem, gs, a haveEffect
 * flag, a model name, two Vector3 preview values, a RecastType and an EntourageProp list. Strings
 * start null and the Vector3 fields start at zero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 配置表行
/// </summary>
public class MountIllusionRef
{
	public int id;
	public string illusionName;
	public int illusionltem;
	public int gs;
	public bool haveEffect;
	public string mountModel;
	public Vector3 previewPscale;
	public Vector3 previewRscale;
	public RecastType recastType;
	public List<EntourageProp> propertyList = new List<EntourageProp>();
}

/// <summary>
/// 配置表（MountIllusionRef 的行表）
/// </summary>
public class MountIllusionRefTable : AssetTable
{
	public List<MountIllusionRef> infoList = new List<MountIllusionRef>();
}
