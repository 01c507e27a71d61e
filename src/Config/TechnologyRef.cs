using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TechnologyRef
{
	public int id;
}

/// <summary>
/// 配置表（TechnologyRef 的行表）
/// </summary>
public class TechnologyRefTable : AssetTable
{
	public List<TechnologyRef> infoList = new List<TechnologyRef>();
}
