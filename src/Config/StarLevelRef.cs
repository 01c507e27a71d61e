using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class StarLevelRef
{
	public int starNum;
	public float propRate;
	/// <summary>升到该星级需要的物品、数量和金币</summary>
	public int upItemId;
	public int upItemNum;
	public int upCost;
}

/// <summary>
/// 配置表（StarLevelRef 的行表）
/// </summary>
public class StarLevelRefTable : AssetTable
{
	public List<StarLevelRef> infoList = new List<StarLevelRef>();
}
