using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TargetMainRef
{
	public int id;
	public int valCount;
	public string des = string.Empty;
	/// <summary>
	/// 奖励的掉落 id（DropContentConfig）
	/// </summary>
	public int reward;
}

/// <summary>
/// 配置表（TargetMainRef 的行表）
/// </summary>
public class TargetMainRefTable : AssetTable
{
	public List<TargetMainRef> infoList = new List<TargetMainRef>();
}
