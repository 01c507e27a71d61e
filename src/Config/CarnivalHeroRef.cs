using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/Carnival_Hero）
/// </summary>
public class CarnivalHeroRef
{
	public int id;
	public string des = string.Empty;
	public int reward;
}

/// <summary>
/// 配置表（CarnivalHeroRef 的行表）
/// </summary>
public class CarnivalHeroRefTable : AssetTable
{
	public List<CarnivalHeroRef> infoList = new List<CarnivalHeroRef>();
}
