using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/guildconfig）
/// </summary>
public class GrowthConfigRef
{
	public int id;
	public int level;
	public List<GrowthType> growTypeList = new List<GrowthType>();
	public List<int> growValueList = new List<int>();

	/// <summary>growTypeList/growValueList paired up by ConfigMng when the row is loaded.</summary>
	public Dictionary<GrowthType, int> growDic = new Dictionary<GrowthType, int>();
}

/// <summary>
/// 配置表（GrowthConfigRef 的行表）
/// </summary>
public class GrowthConfigRefTable : AssetTable
{
	public List<GrowthConfigRef> infoList = new List<GrowthConfigRef>();
}
