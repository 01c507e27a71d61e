/*
 * Fills one row for each entry in the login list or the growth list, chosen by this window's
 * GUIType. It redraws when opened and whenever ChargeRewardRedPiontEvent fires.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 签到领奖（GUIType.LOGINREDRECHARGE）与成长基金（GUIType.GROWRECHARGE）页：每个配置档一行 ChargeGetRewardItem，
/// 行的领取状态取自 RechargeRewardMng，领取按钮由行发出请求；奖励数据或领取结果到达后重画
/// </summary>
public class ChargeGetRewardWnd : GUIBase
{
	public UIGrid grid;
	public ChargeGetRewardItem item;
	protected List<ChargeGetRewardItem> items = new List<ChargeGetRewardItem>();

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
		// The handler is added when binding and removed when unbinding, so a closed window does
		// not keep redrawing.
		if (_bind) GameCenter.rechargeRewardMng.ChargeRewardRedPiontEvent += Refresh;
		else GameCenter.rechargeRewardMng.ChargeRewardRedPiontEvent -= Refresh;
	}

	void Refresh()
	{
		RechargeRewardMng mng = GameCenter.rechargeRewardMng;
		bool login = type == GUIType.LOGINREDRECHARGE;
		int count = login ? mng.chargeLoginRedList.Count : mng.chargeGrowList.Count;
		for (int i = 0; i < count; i++)
		{
			ChargeGetRewardItem row = GridRow(items, item, grid, i);
			row.type = login ? ChargeRewardType.ChargeLoginReward : ChargeRewardType.ChargeGrowReward;
			if (login) row.SetData(mng.chargeLoginRedList[i]);
			else row.SetData(mng.chargeGrowList[i]);
		}
		// repositionNow makes the grid lay out its rows again on its next update.
		grid.repositionNow = true;
	}
}
