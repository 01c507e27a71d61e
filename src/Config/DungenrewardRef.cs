using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/dungenreward）
/// </summary>
public class DungenrewardRef
{
	public int id;
	public int itemid;
	public int itemnum;
	public int time;
}

/// <summary>
/// 配置表（DungenrewardRef 的行表）
/// </summary>
public class DungenrewardRefTable : AssetTable
{
	public List<DungenrewardRef> infoList = new List<DungenrewardRef>();
}
