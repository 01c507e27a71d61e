using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TipsRef
{
	public string tips;
}

/// <summary>
/// 配置表（TipsRef 的行表）
/// </summary>
public class TipsRefTable : AssetTable
{
	public List<TipsRef> infoList = new List<TipsRef>();
}
