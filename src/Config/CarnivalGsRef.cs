using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/Carnival_Gs）
/// </summary>
public class CarnivalGsRef
{
	public int id;
	public string des = string.Empty;
	public int reward;
}

/// <summary>
/// 配置表（CarnivalGsRef 的行表）
/// </summary>
public class CarnivalGsRefTable : AssetTable
{
	public List<CarnivalGsRef> infoList = new List<CarnivalGsRef>();
}
