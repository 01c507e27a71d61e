/*
 * One activity reward box. It wraps its config row and a three-way state set by UpdateState, in
 * which claimed overrides any activity count. RewardList asks the main player's info to build the
 * item list from the config's reward field.
 */
using System.Collections.Generic;

/// <summary>
/// 开心乐园的一个活跃度宝箱
/// </summary>
public class ActivityEveryDaysRewardData
{
	public enum State
	{
		CanNotGet,	//活跃度不够
		CanGet,		//可领取
		HasGot,		//已领取
	}

	protected ActRewardsRef refData;
	protected State curState = State.CanNotGet;

	public ActivityEveryDaysRewardData(ActRewardsRef _refData)
	{
		refData = _refData;
	}

	public int ID
	{
		get { return refData == null ? 0 : refData.id; }
	}

	public int RequireAct
	{
		get { return refData == null ? 0 : refData.requireAct; }
	}

	public State CurState
	{
		get { return curState; }
	}

	public List<EquipmentInfo> RewardList
	{
		get { return refData == null ? new List<EquipmentInfo>() : GameCenter.mainPlayerMng.MainPlayerInfo.GetRewardListAlongProf(refData.reward); }
	}

	/// <summary>已领取，或按当前活跃度判断能否领取</summary>
	public void UpdateState(bool _hasGot, int _activityCount)
	{
		// Example: a requirement of 60 gives CanGet with a count of 60 and CanNotGet with 59.
		curState = _hasGot ? State.HasGot : (RequireAct <= _activityCount ? State.CanGet : State.CanNotGet);
	}
}
