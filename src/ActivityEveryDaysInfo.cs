/*
 * Keeps the daily-activity state that comes from the server. The per-activity count list is
 * rebuilt on each update. The reward-box list is built once from the config table, and after that
 * only the states of its boxes change. Each update method handles one part of an activity-info
 * message, so the caller decides which to call. A success message marks the named boxes as
 * claimed.
 */
using System.Collections.Generic;
using st.net.NetBase;

/// <summary>
/// 开心乐园：各活动的参与次数、活跃度与活跃度宝箱
/// </summary>
public class ActivityEveryDaysInfo
{
	public List<ActivityEveryDaysData> dataList = new List<ActivityEveryDaysData>();
	public List<ActivityEveryDaysRewardData> rewardDataList = new List<ActivityEveryDaysRewardData>();
	protected int curActivityCount;

	public ActivityEveryDaysInfo(MainPlayerMng _mng)
	{
		FDictionary table = ConfigMng.Instance.GetActRewardsRefTable();
		if (table != null)
		{
			foreach (ActRewardsRef item in table.Values)
				rewardDataList.Add(new ActivityEveryDaysRewardData(item));
		}
	}

	/// <summary>当前活跃度</summary>
	public int CurActivityCount
	{
		get { return curActivityCount; }
	}

	public void UpdateActivityEveryDaysDataList(pt_activity_info_d106 _pt)
	{
		// Clearing first means activities missing from the message disappear from the list.
		dataList.Clear();
		for (int i = 0; i < _pt.activity_info.Count; i++)
			dataList.Add(new ActivityEveryDaysData((int)_pt.activity_info[i].activity_id, (int)_pt.activity_info[i].activity_time));
	}

	/// <summary>activity_rewards 为已领取的宝箱ID</summary>
	public void UpdateActivityEveryDaysRewardDataList(pt_activity_info_d106 _pt)
	{
		for (int i = 0; i < rewardDataList.Count; i++)
			rewardDataList[i].UpdateState(_pt.activity_rewards.Contains((uint)rewardDataList[i].ID), (int)_pt.activity_val);
	}

	public void UpdateCurActivityCount(pt_activity_info_d106 _pt)
	{
		curActivityCount = (int)_pt.activity_val;
	}

	/// <summary>领取成功的宝箱改为已领取</summary>
	public void UpdateGetRewardSuccess(pt_activity_success_d14a _pt)
	{
		for (int i = 0; i < _pt.get_success_list.Count; i++)
		{
			ActivityEveryDaysRewardData data = rewardDataList.Find(x => x.ID == (int)_pt.get_success_list[i].success_data);
			// A claimed box ignores the count passed in; ids with no matching box are skipped.
			if (data != null) data.UpdateState(true, curActivityCount);
		}
	}
}
