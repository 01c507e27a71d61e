/*
 * Holds arena reward config rows; AssetMng reads the file's JSON infoList array into this table
 * with LitJson.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/arenaReward）
/// </summary>
public class ArenaRewardRef
{
	public int id;
	public int rankLeveEleven;
	public int rankLeveTwelve;
	public int weekReward;
}

/// <summary>
/// 配置表（ArenaRewardRef 的行表）
/// </summary>
public class ArenaRewardRefTable : AssetTable
{
	public List<ArenaRewardRef> infoList = new List<ArenaRewardRef>();
}
