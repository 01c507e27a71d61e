/*
 * Draws one row per tier of the manager's daily recharge list and passes true only for index 0. It
 * redraws whenever the manager's red point event fires while bound.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 每日充值页（GUIType.DAYCHARGEWND）：rechargeDaysReward 配置的每档一行 ContinueItemGetUI，第一档为每日充值，
/// 其余为连续充值；奖励数据或领取结果到达后重画
/// </summary>
public class DayChargeWnd : GUIBase
{
	public UIGrid grid;
	public ContinueItemGetUI item;
	protected List<ContinueItemGetUI> items = new List<ContinueItemGetUI>();

	void Awake()
	{
		layer = GUIZLayer.TOPWINDOW;
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		Refresh();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		if (_bind) GameCenter.rechargeRewardMng.ChargeRewardRedPiontEvent += Refresh;
		else GameCenter.rechargeRewardMng.ChargeRewardRedPiontEvent -= Refresh;
	}

	void Refresh()
	{
		List<RechargeDayInfo> list = GameCenter.rechargeRewardMng.rechargeDayList;
		// Index 0 selects the daily claim request and every later index the continuous one, for
		// example the third row claims continuous rewards.
		for (int i = 0; i < list.Count; i++) GridRow(items, item, grid, i).SetData(list[i], i == 0);
		grid.repositionNow = true;
	}
}
