using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class RoyalBoxRef
{
	public int id;
}

/// <summary>
/// 配置表（RoyalBoxRef 的行表）
/// </summary>
public class RoyalBoxRefTable : AssetTable
{
	public List<RoyalBoxRef> infoList = new List<RoyalBoxRef>();
}
