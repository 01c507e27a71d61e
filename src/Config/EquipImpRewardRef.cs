/*
 * Holds a row with an id, preId and nextId ints, a description and a reward int, plus the
 * AssetTable listing such rows. preId and nextId are plain ints, and nothing here checks them
 * against other rows.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/equipImpReward）
/// </summary>
public class EquipImpRewardRef
{
	public int id;
	public int preId;
	public int nextId;
	public string des = string.Empty;
	public int reward;
}

/// <summary>
/// 配置表（EquipImpRewardRef 的行表）
/// </summary>
public class EquipImpRewardRefTable : AssetTable
{
	public List<EquipImpRewardRef> infoList = new List<EquipImpRewardRef>();
}
