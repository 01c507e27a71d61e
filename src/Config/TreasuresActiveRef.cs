using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TreasuresActiveRef
{
	public int id;
}

/// <summary>
/// 配置表（TreasuresActiveRef 的行表）
/// </summary>
public class TreasuresActiveRefTable : AssetTable
{
	public List<TreasuresActiveRef> infoList = new List<TreasuresActiveRef>();
}
