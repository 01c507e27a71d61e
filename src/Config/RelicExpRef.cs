using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class RelicExpRef
{
	public int level;
	public int itemNum;
}

/// <summary>
/// 配置表（RelicExpRef 的行表）
/// </summary>
public class RelicExpRefTable : AssetTable
{
	public List<RelicExpRef> infoList = new List<RelicExpRef>();
}
