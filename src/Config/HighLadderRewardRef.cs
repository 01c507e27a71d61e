using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/highLadderReward）
/// </summary>
public class HighLadderRewardRef
{
	public int id;
	public int type;
}

/// <summary>
/// 配置表（HighLadderRewardRef 的行表）
/// </summary>
public class HighLadderRewardRefTable : AssetTable
{
	public List<HighLadderRewardRef> infoList = new List<HighLadderRewardRef>();
}
