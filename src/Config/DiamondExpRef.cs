using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/diamondExp）
/// </summary>
public class DiamondExpRef
{
	public int diamondLv;
	public int needExp;
	public float propGrow;
}

/// <summary>
/// 配置表（DiamondExpRef 的行表）
/// </summary>
public class DiamondExpRefTable : AssetTable
{
	public List<DiamondExpRef> infoList = new List<DiamondExpRef>();
}
