/*
 * Holds a per-level row that pairs consumableOne, a list of HeroMasteryItem entries, with a gold
 * amount, and the table listing such rows. The row has no separate id.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/MasteryLevel）
/// </summary>
public class HeroMasteryLevelRef
{
	public int level;
	public List<HeroMasteryItem> consumableOne = new List<HeroMasteryItem>();
	public int gold;
}

/// <summary>
/// 配置表（HeroMasteryLevelRef 的行表）
/// </summary>
public class HeroMasteryLevelRefTable : AssetTable
{
	public List<HeroMasteryLevelRef> infoList = new List<HeroMasteryLevelRef>();
}
