using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/Growth）
/// </summary>
public class GrowthTypeRef
{
	public int id;
}

/// <summary>
/// 配置表（GrowthTypeRef 的行表）
/// </summary>
public class GrowthTypeRefTable : AssetTable
{
	public List<GrowthTypeRef> infoList = new List<GrowthTypeRef>();
}
