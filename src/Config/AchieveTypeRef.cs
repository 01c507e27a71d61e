using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/achieveType）
/// </summary>
public class AchieveTypeRef
{
	public int id;
}

/// <summary>
/// 配置表（AchieveTypeRef 的行表）
/// </summary>
public class AchieveTypeRefTable : AssetTable
{
	public List<AchieveTypeRef> infoList = new List<AchieveTypeRef>();
}
