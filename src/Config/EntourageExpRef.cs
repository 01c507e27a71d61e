using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/EntourageExp）
/// </summary>
public class EntourageExpRef
{
	public int level;
	public int exp;
}

/// <summary>
/// 配置表（EntourageExpRef 的行表）
/// </summary>
public class EntourageExpRefTable : AssetTable
{
	public List<EntourageExpRef> infoList = new List<EntourageExpRef>();
}
