/*
 * Fills one recharge tier row and sends its claim click back to the recharge reward manager.
 * SetData stores the tier and the daily flag, which OnClickGetReward then uses to choose the daily
 * or the continuous claim request, so SetData must run before any click.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 每日充值页的一档（RechargeDayInfo）：描述、奖励与领取按钮。第一档为每日充值（DaysCharge），其余为连续充值
/// （ContinueReward），与 RechargeRewardMng 的红点规则相同；按钮只在该档在管理器的可领列表中时显示
/// </summary>
public class ContinueItemGetUI : MonoBehaviour
{
	public UILabel des;
	public UIGrid grid;
	public GameObject receiveBtn;
	protected RechargeDayInfo info;
	protected bool daysCharge;
	protected List<ItemUI> items = new List<ItemUI>();

	void Awake()
	{
		UIEventListener.Get(receiveBtn).onClick = OnClickGetReward;
	}

	public void SetData(RechargeDayInfo _info, bool _daysCharge)
	{
		info = _info;
		daysCharge = _daysCharge;
		des.text = _info.Des;
		for (int i = 0; i < _info.rewardList.Count; i++)
		{
			// Reward slots are reused between calls, and a new one is created only when the index
			// reaches the current count; for example, 3 rewards with 2 slots adds one.
			if (i == items.Count) items.Add(ItemUI.CreatNew(grid.transform, Vector3.zero, Vector3.one, true));
			items[i].FillInfo(_info.rewardList[i]);
		}
		grid.repositionNow = true;
		RechargeRewardMng mng = GameCenter.rechargeRewardMng;
		receiveBtn.SetActive((_daysCharge ? mng.DayRedPoint : mng.ContinueRedPoint).Contains(_info.ID));
	}

	void OnClickGetReward(GameObject _go)
	{
		if (daysCharge) GameCenter.rechargeRewardMng.C2S_AskGetDaysReward(info);
		else GameCenter.rechargeRewardMng.C2S_AskGetContinueReward(info);
	}
}
