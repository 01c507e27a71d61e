/*
 * Holds an improvement row with two floats (addAttr and multy) and ints for breakLvl and two
 * item-id-and-count pairs, plus ImproveRefTable listing the rows.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/ImproveLevelConfig）
/// </summary>
public class ImproveRef
{
	public int id;
	public float addAttr;
	public int breakLvl;
	public int breakItemId;
	public int breakItemNum;
	public int needItemId;
	public int needItemNum;
	public float multy;
}

/// <summary>
/// 配置表（ImproveRef 的行表）
/// </summary>
public class ImproveRefTable : AssetTable
{
	public List<ImproveRef> infoList = new List<ImproveRef>();
}
