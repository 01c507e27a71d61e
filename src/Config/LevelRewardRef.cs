using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/levelReward）
/// </summary>
public class LevelRewardRef
{
	public int level;
	public int dropContentId;
	public string des = string.Empty;
}

/// <summary>
/// 配置表（LevelRewardRef 的行表）
/// </summary>
public class LevelRewardRefTable : AssetTable
{
	public List<LevelRewardRef> infoList = new List<LevelRewardRef>();
}
