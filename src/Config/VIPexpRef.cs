/*
 * Row and table types for VIP level config: each row holds one level's required experience,
 * reward, descriptions and per-level allowances, and the table keeps the rows as loaded.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class VIPexpRef
{
	public int level;
	public int vipexp;
	public int vipreward;
	public List<string> vipDes = new List<string>();
	public int buycost;
	public int buyGoldTimes;
	public int dungeonSweep;
	public int trialSweep;
	public int exArchTimes;
	public int exDungeonTimes;
	public int exGuildDonateTimes;
	public float expOffline;
	public int exSpLimit;
	public int exTaskUseTimes;
	public int exWantedTimes;
}

/// <summary>
/// 配置表（VIPexpRef 的行表）
/// </summary>
public class VIPexpRefTable : AssetTable
{
	public List<VIPexpRef> infoList = new List<VIPexpRef>();
}
