/*
 * Lucky wheel tab. On open it shows the cached spin count at once and asks the server for a fresh
 * one. The button sends a spin, and the result handler shows the returned items and the diamond
 * amount.
 */
using System.Collections.Generic;
using st.net.NetBase;
using UnityEngine;

/// <summary>
/// 幸运转盘页（随机宝箱界面的页签）：已转次数，转一次，转得的物品与钻石
/// </summary>
public class LuckyCircleSubWnd : SubWnd
{
	public UILabel timesLabel;
	public GameObject turnBtn;
	public ItemUIContainer rewardItems;
	public UILabel diamondLabel;

	void Awake()
	{
		UIEventListener.Get(turnBtn).onClick = delegate { GameCenter.randomChestMng.C2S_AskTurnAround(); };
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		if (GameCenter.randomChestMng.towerInfo != null) ShowTimes(GameCenter.randomChestMng.towerInfo);
		GameCenter.randomChestMng.C2S_AskLuckyCicleTimes();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		RandomChestMng mng = GameCenter.randomChestMng;
		// Handlers are always removed first, so binding twice never doubles them and unbinding
		// stops after the removal.
		mng.LuckyCircleTimesOn -= ShowTimes;
		mng.TowerRewardOn -= ShowReward;
		if (!_bind) return;
		mng.LuckyCircleTimesOn += ShowTimes;
		mng.TowerRewardOn += ShowReward;
	}

	void ShowTimes(pt_ret_gamble_info_e124 _info)
	{
		timesLabel.text = _info.times.ToString();
	}

	void ShowReward(List<id_list> _ids, int _diamond)
	{
		List<EquipmentInfo> list = new List<EquipmentInfo>();
		// Each returned id becomes a preview item of count 1, shown in list mode.
		for (int i = 0; i < _ids.Count; i++) list.Add(new EquipmentInfo((int)_ids[i].id, 1, EquipmentBelongTo.PREVIEW));
		rewardItems.RefreshItems(list);
		diamondLabel.text = _diamond.ToString();
	}
}
