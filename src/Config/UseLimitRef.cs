using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class UseLimitRef
{
	public int id;
	public int limitTimes;
}

/// <summary>
/// 配置表（UseLimitRef 的行表）
/// </summary>
public class UseLimitRefTable : AssetTable
{
	public List<UseLimitRef> infoList = new List<UseLimitRef>();
}
