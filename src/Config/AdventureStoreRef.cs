using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/adventureStore）
/// </summary>
public class AdventureStoreRef
{
	public int itemid;
	public int costnum;
	public int newcostnum;
}

/// <summary>
/// 配置表（AdventureStoreRef 的行表）
/// </summary>
public class AdventureStoreRefTable : AssetTable
{
	public List<AdventureStoreRef> infoList = new List<AdventureStoreRef>();
}
