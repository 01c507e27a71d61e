/*
 * A config row holding preId and nextId beside its own id, with a level, a drop content id and a
 * description; the table keeps the rows in a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/chargeLevelRewardConfig）
/// </summary>
public class ChargeGrowRewardRef
{
	public int id;
	public int preId;
	public int nextId;
	public int level;
	public int dropContentId;
	public string des = string.Empty;
}

/// <summary>
/// 配置表（ChargeGrowRewardRef 的行表）
/// </summary>
public class ChargeGrowRewardRefTable : AssetTable
{
	public List<ChargeGrowRewardRef> infoList = new List<ChargeGrowRewardRef>();
}
