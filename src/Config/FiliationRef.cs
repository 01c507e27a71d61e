using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/filiation）
/// </summary>
public class FiliationRef
{
	public int id;
	public int entourageId;
	public int targetEntourageId;
}

/// <summary>
/// 配置表（FiliationRef 的行表）
/// </summary>
public class FiliationRefTable : AssetTable
{
	public List<FiliationRef> infoList = new List<FiliationRef>();
}
