using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/gsReward）
/// </summary>
public class GSRewardRef
{
	public int id;
	public int gs;
	public string des = string.Empty;
	public int reward;
}

/// <summary>
/// 配置表（GSRewardRef 的行表）
/// </summary>
public class GSRewardRefTable : AssetTable
{
	public List<GSRewardRef> infoList = new List<GSRewardRef>();
}
