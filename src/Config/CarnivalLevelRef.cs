using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/Carnival_Level）
/// </summary>
public class CarnivalLevelRef
{
	public int id;
	public string des = string.Empty;
	public int reward;
}

/// <summary>
/// 配置表（CarnivalLevelRef 的行表）
/// </summary>
public class CarnivalLevelRefTable : AssetTable
{
	public List<CarnivalLevelRef> infoList = new List<CarnivalLevelRef>();
}
