/*
 * Holds a row of int ids, day count and reward plus a des string; RechargeDaysRewardRefTable is
 * the asset table of these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class RechargeDaysRewardRef
{
	public int id;
	public int preId;
	public int rechargeDays;
	public int reward;
	public string des;
}

/// <summary>
/// 配置表（RechargeDaysRewardRef 的行表）
/// </summary>
public class RechargeDaysRewardRefTable : AssetTable
{
	public List<RechargeDaysRewardRef> infoList = new List<RechargeDaysRewardRef>();
}
