using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TargetMainRef
{
	public int id;
	public int valCount;
}

/// <summary>
/// 配置表（TargetMainRef 的行表）
/// </summary>
public class TargetMainRefTable : AssetTable
{
	public List<TargetMainRef> infoList = new List<TargetMainRef>();
}
