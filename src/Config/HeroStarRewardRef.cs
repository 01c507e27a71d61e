/*
 * Defines one config row with a description and a reward id, and a table that keeps such rows in a
 * list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/heroStarReward）
/// </summary>
public class HeroStarRewardRef
{
	public int id;
	public string des = string.Empty;
	public int reward;
}

/// <summary>
/// 配置表（HeroStarRewardRef 的行表）
/// </summary>
public class HeroStarRewardRefTable : AssetTable
{
	public List<HeroStarRewardRef> infoList = new List<HeroStarRewardRef>();
}
