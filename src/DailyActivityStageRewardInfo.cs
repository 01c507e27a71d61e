/*
 * Wraps one activity reward config row with two flags set from server data. Each getter falls back
 * to 0 or an empty list when the id has no config row.
 */
using System.Collections.Generic;

/// <summary>
/// 活跃度里程碑奖励：需要的活跃度，是否可领、是否已领
/// </summary>
public class DailyActivityStageRewardInfo
{
	protected ActRewardsRef refData;
	/// <summary>活跃度已达到</summary>
	public bool isCanGet;
	/// <summary>已领取</summary>
	public bool isGoted;

	public DailyActivityStageRewardInfo(int _id)
	{
		refData = ConfigMng.Instance.GetActRewardsRef(_id);
	}

	public int ID
	{
		get { return refData == null ? 0 : refData.id; }
	}

	public int RequireAct
	{
		get { return refData == null ? 0 : refData.requireAct; }
	}

	/// <summary>按主角职业筛选的奖励</summary>
	public List<EquipmentInfo> RewardList
	{
		get { return refData == null ? new List<EquipmentInfo>() : GameCenter.mainPlayerMng.MainPlayerInfo.GetRewardListAlongProf(refData.reward); }
	}

	public void UpdataServerData(bool _isGoted)
	{
		isGoted = _isGoted;
	}

	public void UpdataServerDataCanGet(int _serverActivityCount)
	{
		// Reachable once the server's activity total meets the requirement; for example, 60
		// required and 60 held gives true, and 59 gives false.
		isCanGet = RequireAct <= _serverActivityCount;
	}
}
