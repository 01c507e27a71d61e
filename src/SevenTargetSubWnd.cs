/*
 * A sub-window listing the grand rewards from the target main table and the daily target steps for
 * the selected day. OnOpen requests main info and switches on the toggle for the manager's
 * TargetDays. ShowDay then requests that day's targets. HandEvent binds toggle changes and the
 * manager's update events, so both lists redraw from SevenTargetMng whenever it reports new data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 七日目标（开服活动页）：目标大奖列表与所选天数的每日目标，数据来自 SevenTargetMng 与目标配置
/// </summary>
public class SevenTargetSubWnd : SubWnd
{
	/// <summary>
	/// 第 i 个页签为第 i+1 天
	/// </summary>
	public UIToggle[] days = new UIToggle[7];
	public UIGrid rewardGrid;
	public UIGrid targetGrid;
	/// <summary>
	/// 条目模板
	/// </summary>
	public TargetItemSubUI item;
	protected List<TargetItemSubUI> rewardItems = new List<TargetItemSubUI>();
	protected List<TargetItemSubUI> targetItems = new List<TargetItemSubUI>();
	protected int curDay;

	protected override void OnOpen()
	{
		base.OnOpen();
		GameCenter.sevenTargetMng.C2S_RequestTargetMainInfo();
		// Resetting to 0 makes ShowDay request the selected day again on every reopen. The curDay
		// check keeps a day from being requested twice when a toggle change has already handled
		// it.
		curDay = 0;
		// TargetDays is clamped to 1 through the toggle count. For example, 0 selects the first
		// toggle and 9 selects the seventh.
		days[Mathf.Clamp(GameCenter.sevenTargetMng.TargetDays, 1, days.Length) - 1].value = true;
		ShowDay();
		RefreshRewards();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		SevenTargetMng mng = GameCenter.sevenTargetMng;
		for (int i = 0; i < days.Length; i++)
		{
			// Binding and unbinding must pair, otherwise reopening would add ShowDay to each
			// onChange again.
			if (_bind) EventDelegate.Add(days[i].onChange, ShowDay);
			else EventDelegate.Remove(days[i].onChange, ShowDay);
		}
		if (_bind)
		{
			mng.OnSevenTargetInfoUpdate += RefreshRewards;
			mng.OnReceiveRewardUpdate += RefreshRewards;
			mng.OnEveryTargetInfoUpdate += RefreshTargets;
		}
		else
		{
			mng.OnSevenTargetInfoUpdate -= RefreshRewards;
			mng.OnReceiveRewardUpdate -= RefreshRewards;
			mng.OnEveryTargetInfoUpdate -= RefreshTargets;
		}
	}

	/// <summary>
	/// 换天时向服务器要这一天的每日目标
	/// </summary>
	void ShowDay()
	{
		// FindIndex returns -1 when no toggle is on, so day becomes 0 and nothing happens.
		int day = Array.FindIndex(days, t => t.value) + 1;
		if (day <= 0 || day == curDay) return;
		curDay = day;
		GameCenter.sevenTargetMng.C2S_RequestEveryTargetInfo(day);
		// Redraws at once from cached data; the list redraws again when OnEveryTargetInfoUpdate
		// fires.
		RefreshTargets();
	}

	void RefreshRewards()
	{
		List<TargetMainRef> refs = new List<TargetMainRef>();
		foreach (TargetMainRef r in ConfigMng.Instance.GetTargetMainRefTable().Values) refs.Add(r);
		// Rewards are ordered by config id, whatever order the table returns them in.
		refs.Sort((a, b) => a.id.CompareTo(b.id));
		for (int i = 0; i < refs.Count; i++) GUIBase.GridRow(rewardItems, item, rewardGrid, i).SetReward(refs[i], GameCenter.sevenTargetMng.GetSevenTargetInfoById(refs[i].id));
		rewardGrid.repositionNow = true;
	}

	void RefreshTargets()
	{
		// With no day selected or no config for it, the step list is empty and every target row is
		// hidden below.
		TargetConfigRef config = curDay > 0 ? ConfigMng.Instance.GetTargetConfigRef(curDay) : null;
		List<TargetStepRef> steps = config == null ? new List<TargetStepRef>() : config.stepList;
		for (int i = 0; i < steps.Count; i++) GUIBase.GridRow(targetItems, item, targetGrid, i).SetTarget(steps[i], GameCenter.sevenTargetMng.GetEveryTargetInfoById(steps[i].id));
		// Rows left over from a day with more steps are hidden.
		for (int i = steps.Count; i < targetItems.Count; i++) targetItems[i].gameObject.SetActive(false);
		targetGrid.repositionNow = true;
	}
}
