using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TrapRef
{
	public int trapId;
}

/// <summary>
/// 配置表（TrapRef 的行表）
/// </summary>
public class TrapRefTable : AssetTable
{
	public List<TrapRef> infoList = new List<TrapRef>();
}
