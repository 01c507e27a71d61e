/*
 * Pairs a signRequire value with a reward item id and count; SignsRewardsRefTable is the asset
 * table of these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class SignsRewardsRef
{
	public int id;
	public int signRequire;
	public int signRewardItem;
	public int signRewardItemNum;
}

/// <summary>
/// 配置表（SignsRewardsRef 的行表）
/// </summary>
public class SignsRewardsRefTable : AssetTable
{
	public List<SignsRewardsRef> infoList = new List<SignsRewardsRef>();
}
