using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class RaidRef
{
	public int id;
	public int sceneID;
}

/// <summary>
/// 配置表（RaidRef 的行表）
/// </summary>
public class RaidRefTable : AssetTable
{
	public List<RaidRef> infoList = new List<RaidRef>();
}
