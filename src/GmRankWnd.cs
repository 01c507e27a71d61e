/*
 * Serves both rank pages from one class: the window's GUIType picks charge or consume data
 * everywhere through IsCharge. OnOpen sends the matching request and draws whatever data
 * GMActivityMng already holds. The rank events then redraw the page when the reply arrives.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 充值榜（GUIType.CHARGERANKWND）与消费榜（GUIType.CONSUMERANKWND）页：打开时向服务器要排行，
/// GMActivityMng 收到后按名次档一行 GmRankUI，并显示自己的名次
/// </summary>
public class GmRankWnd : GUIBase
{
	public UILabel myRank;
	public UIGrid grid;
	public GmRankUI item;
	protected List<GmRankUI> items = new List<GmRankUI>();

	void Awake()
	{
		layer = GUIZLayer.TOPWINDOW;
	}

	/// <summary>
	/// Any type other than CHARGERANKWND is treated as the consume page.
	/// </summary>
	bool IsCharge { get { return type == GUIType.CHARGERANKWND; } }

	protected override void OnOpen()
	{
		base.OnOpen();
		if (IsCharge) GameCenter.gmActivityMng.C2S_RequestChargeRank();
		else GameCenter.gmActivityMng.C2S_RequestSpendRank();
		// This draws cached data at once, and the reply triggers Refresh again through the bound
		// event.
		Refresh();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		if (_bind)
		{
			GameCenter.gmActivityMng.OnChargeRankInfo += Refresh;
			// Both events stay bound on either page, and Refresh always draws the page given by
			// IsCharge.
			GameCenter.gmActivityMng.OnConsumeRankInfo += Refresh;
		}
		else
		{
			GameCenter.gmActivityMng.OnChargeRankInfo -= Refresh;
			GameCenter.gmActivityMng.OnConsumeRankInfo -= Refresh;
		}
	}

	void Refresh()
	{
		GMActivityMng mng = GameCenter.gmActivityMng;
		myRank.text = (IsCharge ? mng.ChargeRanking : mng.ConsumeRanking).ToString();
		// Keys are copied and cast to int for sorting, so rows follow ascending key. For example,
		// keys 3, 1, 2 give rows for 1, 2, 3.
		List<object> keys = new List<object>((IsCharge ? mng.ChargeRankDic : mng.ConsumeRankDic).Keys);
		keys.Sort((a, b) => ((int)a).CompareTo((int)b));
		for (int i = 0; i < keys.Count; i++)
		{
			GmRankUI row = GridRow(items, item, grid, i);
			if (IsCharge)
			{
				// The dictionary values are cast with as, so a value of another class would give a
				// null data here.
				GMChargeRankData data = mng.ChargeRankDic[keys[i]] as GMChargeRankData;
				row.SetData(data.rankName, data.rankCharge, data.rewardsList);
			}
			else
			{
				GMConsumeRankData data = mng.ConsumeRankDic[keys[i]] as GMConsumeRankData;
				row.SetData(data.rankName, data.rankConsume, data.rewardsList);
			}
		}
		grid.repositionNow = true;
	}
}
