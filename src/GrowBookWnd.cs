/*
 * Keeps two pages in one window, with curPage and curSubGUIType tracking the shown page. A toggle
 * change or a subpage open goes through ShowPage. ShowPage swaps grids, asks TreasureBookMng for
 * that page's data and redraws both lists from the manager's cached data. Manager events redraw
 * again when replies or claim results arrive.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 成长宝典（成长指引的成长按钮、目标与任务追踪打开）：页签切换成长宝典（TREASUERBOOKSUBWND，服务端下发的各条目与状态）
/// 与开心乐园（ACTIVITYEVERYDAYS，今日各活动的参与次数、当前活跃度与活跃度宝箱，点宝箱即领取），显示某页时由 TreasureBookMng 请求该页数据
/// </summary>
public class GrowBookWnd : GUIBase
{
	/// <summary>
	/// 页签与列表依次对应 pages
	/// </summary>
	public UIToggle[] toggles = new UIToggle[2];
	/// <summary>
	/// The grids are indexed like toggles and pages: index 0 holds the book entries and index 1
	/// holds the activities.
	/// </summary>
	public UIGrid[] grids = new UIGrid[2];
	/// <summary>
	/// 行模板：宝典条目、开心乐园的活动
	/// </summary>
	public TreasureBookSingleUI bookItem;
	public ActivityEveryDaysSingleUI activityItem;
	/// <summary>
	/// 当前活跃度
	/// </summary>
	public UILabel activityLab;
	/// <summary>
	/// 活跃度宝箱（按配置顺序）：所需活跃度与状态，点按钮领取
	/// </summary>
	public UILabel[] boxLabs;
	/// <summary>
	/// The buttons, boxLabs and the manager's rewardDataList all share one index, so button i
	/// claims reward i.
	/// </summary>
	public GameObject[] boxBtns;
	public GameObject closeBtn;
	static readonly SubGUIType[] pages = { SubGUIType.TREASUERBOOKSUBWND, SubGUIType.ACTIVITYEVERYDAYS };
	protected List<TreasureBookSingleUI> bookRows = new List<TreasureBookSingleUI>();
	protected List<ActivityEveryDaysSingleUI> activityRows = new List<ActivityEveryDaysSingleUI>();
	/// <summary>
	/// A value of -1 means no page is shown yet, so the first ShowPage never takes the early
	/// return.
	/// </summary>
	protected int curPage = -1;

	void Awake()
	{
		mutualExclusion = true;
		InitSubGUIType = SubGUIType.TREASUERBOOKSUBWND;
		// Every box button shares one handler, which finds its index through Array.IndexOf.
		for (int i = 0; i < boxBtns.Length; i++) UIEventListener.Get(boxBtns[i]).onClick = OnClickBox;
		UIEventListener.Get(closeBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.GROWBOOK); };
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		TreasureBookMng mng = GameCenter.treasureBookMng;
		for (int i = 0; i < toggles.Length; i++)
		{
			// Each toggle's onChange calls ShowPage, so a switch can call it for the toggle
			// turning off as well as the one turning on.
			if (_bind) EventDelegate.Add(toggles[i].onChange, ShowPage);
			else EventDelegate.Remove(toggles[i].onChange, ShowPage);
		}
		if (_bind)
		{
			mng.GetTreasureBookSerDataEvent += RefreshBook;
			mng.GetActiveServerDataEvent += RefreshActivity;
			// A successful claim also redraws the activity page, which updates the box states.
			mng.GetCheckSucEvent += RefreshActivity;
		}
		else
		{
			mng.GetTreasureBookSerDataEvent -= RefreshBook;
			mng.GetActiveServerDataEvent -= RefreshActivity;
			mng.GetCheckSucEvent -= RefreshActivity;
		}
	}

	/// <summary>
	/// 以指定子页打开时勾上它的页签
	/// </summary>
	protected override void InitSubWndState()
	{
		// IndexOf gives -1 when curSubGUIType is not in pages, and Math.Max turns that into 0, so
		// unknown subpages open the book page.
		toggles[Math.Max(Array.IndexOf(pages, curSubGUIType), 0)].value = true;
		ShowPage();
	}

	void ShowPage()
	{
		// This takes the first checked toggle. No checked toggle, or the page already shown,
		// returns early and sends no new request.
		int index = Array.FindIndex(toggles, t => t.value);
		if (index < 0 || index == curPage) return;
		curPage = index;
		curSubGUIType = pages[index];
		for (int i = 0; i < grids.Length; i++) grids[i].gameObject.SetActive(i == index);
		// The activity count label shows only on page 1.
		activityLab.gameObject.SetActive(index == 1);
		if (index == 0) GameCenter.treasureBookMng.C2S_AskTreasureBookSerData();
		else GameCenter.treasureBookMng.C2S_AskActivityData();
		// Both lists are redrawn on every switch, so the shown grid gets cached data before the
		// reply arrives.
		RefreshBook();
		RefreshActivity();
	}

	void RefreshBook()
	{
		Dictionary<int, int> states = GameCenter.treasureBookMng.Curinfo.stateDic;
		List<int> ids = new List<int>(states.Keys);
		ids.Sort();
		for (int i = 0; i < ids.Count; i++) GridRow(bookRows, bookItem, grids[0], i).SetData(ids[i], states[ids[i]]);
		// Rows beyond the current entry count are hidden rather than destroyed.
		for (int i = ids.Count; i < bookRows.Count; i++) bookRows[i].gameObject.SetActive(false);
		grids[0].repositionNow = true;
	}

	void RefreshActivity()
	{
		ActivityEveryDaysInfo info = GameCenter.treasureBookMng.CurActivityEveryDaysInfo;
		for (int i = 0; i < info.dataList.Count; i++) GridRow(activityRows, activityItem, grids[1], i).SetData(info.dataList[i]);
		for (int i = info.dataList.Count; i < activityRows.Count; i++) activityRows[i].gameObject.SetActive(false);
		grids[1].repositionNow = true;
		activityLab.text = info.CurActivityCount.ToString();
		for (int i = 0; i < boxBtns.Length; i++)
		{
			// Boxes show only on page 1, and buttons beyond the reward list stay hidden. For
			// example, 3 rewards with 4 buttons hides button 3.
			ActivityEveryDaysRewardData box = curPage == 1 && i < info.rewardDataList.Count ? info.rewardDataList[i] : null;
			boxBtns[i].SetActive(box != null);
			boxLabs[i].gameObject.SetActive(box != null);
			if (box == null) continue;
			// Any state other than CanGet or HasGot is shown as not enough activity.
			boxLabs[i].text = box.RequireAct + "活跃度 " + (box.CurState == ActivityEveryDaysRewardData.State.CanGet ? "可领取" : box.CurState == ActivityEveryDaysRewardData.State.HasGot ? "已领取" : "活跃度不够");
		}
	}

	void OnClickBox(GameObject _go)
	{
		int index = Array.IndexOf(boxBtns, _go);
		List<ActivityEveryDaysRewardData> boxes = GameCenter.treasureBookMng.CurActivityEveryDaysInfo.rewardDataList;
		// Clicks from buttons with no matching reward are ignored.
		if (index >= 0 && index < boxes.Count) GameCenter.treasureBookMng.ClickRewardBox(boxes[index]);
	}
}
