/*
 * A store row with int cost and limit fields and an offTimeList of ints; StoreRefTable holds these
 * rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class StoreRef
{
	public int id;
	public int mianRes;
	public int discountLimit;
	public int authorityLevel;
	public int refreshCostType;
	public int refrshCost;
	public List<int> offTimeList = new List<int>();
}

/// <summary>
/// 配置表（StoreRef 的行表）
/// </summary>
public class StoreRefTable : AssetTable
{
	public List<StoreRef> infoList = new List<StoreRef>();
}
