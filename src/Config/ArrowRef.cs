using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/ArrowConfig）
/// </summary>
public class ArrowRef
{
	public int arrowId;
}

/// <summary>
/// 配置表（ArrowRef 的行表）
/// </summary>
public class ArrowRefTable : AssetTable
{
	public List<ArrowRef> infoList = new List<ArrowRef>();
}
