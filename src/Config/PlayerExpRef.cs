/*
 * Holds a per-level player row of int exp, daily and reset-cost values; PlayerExpRefTable keeps
 * these rows in infoList.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class PlayerExpRef
{
	public int level;
	public int exp;
	public int dailyExp;
	public int dailyCoin;
	public int dailyReward;
	public int resetDailyCost;
}

/// <summary>
/// 配置表（PlayerExpRef 的行表）
/// </summary>
public class PlayerExpRefTable : AssetTable
{
	public List<PlayerExpRef> infoList = new List<PlayerExpRef>();
}
