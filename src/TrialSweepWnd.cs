/*
 * Shows the result of a trial sweep from TrialFarmMng's sweep fields: the trial name, the gold,
 * the experience and the dropped items. It refreshes when it opens and again each time
 * TrialFarmMng raises OnTrialSweepUpdate. The close button releases the SWEEP window.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 试炼扫荡结果（服务器回复扫荡时 TrialFarmMng 打开）：试炼名、得到的金币、经验与掉落物品
/// </summary>
public class TrialSweepWnd : GUIBase
{
	public UILabel nameLab;
	public UILabel coinLab;
	public UILabel expLab;
	public ItemUIContainer items;
	public GameObject closeBtn;

	void Awake()
	{
		mutualExclusion = false;
		layer = GUIZLayer.TIP;
		UIEventListener.Get(closeBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.SWEEP); };
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		Refresh();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		// Always removes the handler first, so binding twice never adds Refresh twice.
		GameCenter.trialFarmMng.OnTrialSweepUpdate -= Refresh;
		if (_bind) GameCenter.trialFarmMng.OnTrialSweepUpdate += Refresh;
	}

	void Refresh()
	{
		TrialFarmMng mng = GameCenter.trialFarmMng;
		TrialFarmInfo trial = mng.GetTrialFarmInfoById((int)mng.SweepTrialsID);
		// An unknown trial id shows an empty name instead of failing.
		nameLab.text = trial == null ? string.Empty : trial.TrialName;
		coinLab.text = mng.SweepTrialCion.ToString();
		expLab.text = mng.SweepTrialExp.ToString();
		List<EquipmentInfo> list = new List<EquipmentInfo>();
		// Builds a new list on each refresh and wraps each dropped item as a PREVIEW-owned
		// EquipmentInfo, used only to display it.
		for (int i = 0; i < mng.sweepHorseList.Count; i++)
			list.Add(new EquipmentInfo(mng.sweepHorseList[i].SweepHorseItemID, mng.sweepHorseList[i].SweepHorseItemNum, EquipmentBelongTo.PREVIEW));
		items.RefreshItems(list);
	}
}
