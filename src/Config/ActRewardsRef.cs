using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/actRewards）
/// </summary>
public class ActRewardsRef
{
	public int id;
	public int requireAct;	//需要的活跃度
	public int reward;		//奖励（掉落ID）
}

/// <summary>
/// 配置表（ActRewardsRef 的行表）
/// </summary>
public class ActRewardsRefTable : AssetTable
{
	public List<ActRewardsRef> infoList = new List<ActRewardsRef>();
}
