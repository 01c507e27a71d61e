using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TopsscoreRef
{
	public int sscore;
}

/// <summary>
/// 配置表（TopsscoreRef 的行表）
/// </summary>
public class TopsscoreRefTable : AssetTable
{
	public List<TopsscoreRef> infoList = new List<TopsscoreRef>();
}
