using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/highLadderRankReward）
/// </summary>
public class HighLadderRankRewardRef
{
	public int id;
}

/// <summary>
/// 配置表（HighLadderRankRewardRef 的行表）
/// </summary>
public class HighLadderRankRewardRefTable : AssetTable
{
	public List<HighLadderRankRewardRef> infoList = new List<HighLadderRankRewardRef>();
}
