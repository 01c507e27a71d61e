/*
 * Drives a four-page reward window. Awake creates one list item per seven-day, level and online
 * config entry from the manager's lists, plus one seven-day icon per day. OnOpen asks for sign-in
 * data and ticks the page saved in RewardSystemTypeToggle. ShowPage writes the ticked page back to
 * that field, shows only its grid and refreshes it. HandEvent binds the toggle and manager events
 * to the refresh methods, and unbinds them with the same methods.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 福利界面：页签切换七日登录、等级、在线奖励列表与每日签到日历，打开时显示 CommonRewardMng.RewardSystemTypeToggle 指定的页
/// </summary>
public class CommonRewardWnd : GUIBase
{
	/// <summary>
	/// 第 i 个页签与列表为 RewardSystemType 的 i+1（七日登录、等级、在线、签到）
	/// </summary>
	public UIToggle[] toggles = new UIToggle[4];
	/// <summary>
	/// Indexed by reward type minus one, the same mapping as toggles; grids[3] is the sign-in
	/// calendar.
	/// </summary>
	public UIGrid[] grids = new UIGrid[4];
	/// <summary>
	/// 奖励条目与签到格子的模板
	/// </summary>
	public CommonRewardItem rewardItem;
	public DailyCheckItemUI checkItem;
	/// <summary>
	/// 七日登录页的每日图标（模板与所在格子），点可领的一天即领取
	/// </summary>
	public NewSevenItem sevenItem;
	public UIGrid sevenGrid;
	public UIButton checkBtn;
	public UIButton recheckBtn;
	/// <summary>
	/// 本月累计签到天数
	/// </summary>
	public UILabel checkCountLab;
	public GameObject closeBtn;
	protected List<CommonRewardItem> rewardItems = new List<CommonRewardItem>();
	/// <summary>
	/// Calendar cells are created on demand, keyed by day, and reused on later refreshes.
	/// </summary>
	protected Dictionary<int, DailyCheckItemUI> checkItems = new Dictionary<int, DailyCheckItemUI>();
	/// <summary>
	/// Keyed by each seven-day entry's Days, so a duplicate Days would overwrite the earlier icon
	/// in this map.
	/// </summary>
	protected Dictionary<int, NewSevenItem> sevenItems = new Dictionary<int, NewSevenItem>();

	void Awake()
	{
		mutualExclusion = true;
		UIEventListener.Get(closeBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.COMMONDREWARD); };
		UIEventListener.Get(checkBtn.gameObject).onClick = delegate { GameCenter.dailyActivityMng.C2S_AskCheckRewardNowDay(); };
		UIEventListener.Get(recheckBtn.gameObject).onClick = delegate { GameCenter.dailyActivityMng.C2S_AskRecheck(); };
		CommonRewardMng mng = GameCenter.commonRewardMng;
		// Each seven-day entry gets both a list item and an icon in sevenGrid.
		foreach (SevenDaysRewardInfo info in mng.sevenDaysInfoList)
		{
			AddRewardItem(RewardSystemType.SevenDaysReward, info.Days);
			NewSevenItem icon = Instantiate(sevenItem);
			icon.transform.parent = sevenGrid.transform;
			icon.gameObject.SetActive(true);
			sevenItems[info.Days] = icon;
		}
		foreach (PlayerLevelRewardInfo info in mng.playerLevelInfoList) AddRewardItem(RewardSystemType.PlayerLevelReward, info.Level);
		foreach (OnlineRewardInfo info in mng.onlineInfoList) AddRewardItem(RewardSystemType.OnlineReward, info.id);
	}

	void AddRewardItem(RewardSystemType _type, int _key)
	{
		CommonRewardItem item = Instantiate(rewardItem);
		// The parent grid is picked by type minus one. For example, SevenDaysReward goes to
		// grids[0].
		item.transform.parent = grids[(int)_type - 1].transform;
		item.type = _type;
		// One key is written to all three fields, and the item's refresh method for its type reads
		// the one that applies.
		item.days = item.playerLevel = item.onlineID = _key;
		item.gameObject.SetActive(true);
		rewardItems.Add(item);
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		GameCenter.dailyActivityMng.C2S_AskCheckData();
		// An out-of-range saved page, such as a value of 0 giving index -1, falls back to the
		// first toggle.
		int index = (int)GameCenter.commonRewardMng.RewardSystemTypeToggle - 1;
		toggles[index >= 0 && index < toggles.Length ? index : 0].value = true;
		ShowPage();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		for (int i = 0; i < toggles.Length; i++)
		{
			// The same ShowPage method group is used for Add and Remove, so unbinding detaches
			// exactly what was bound.
			if (_bind) EventDelegate.Add(toggles[i].onChange, ShowPage);
			else EventDelegate.Remove(toggles[i].onChange, ShowPage);
		}
		if (_bind)
		{
			GameCenter.commonRewardMng.OnGetSevenDaysDate += RefreshRewards;
			GameCenter.commonRewardMng.GetSevenDaysSuccessEvent += RefreshSevenDay;
			GameCenter.dailyActivityMng.IsHaveRewardCanGetListEvent += RefreshCheck;
		}
		else
		{
			GameCenter.commonRewardMng.OnGetSevenDaysDate -= RefreshRewards;
			GameCenter.commonRewardMng.GetSevenDaysSuccessEvent -= RefreshSevenDay;
			GameCenter.dailyActivityMng.IsHaveRewardCanGetListEvent -= RefreshCheck;
		}
	}

	/// <summary>
	/// 显示勾选页签的列表，签到页显示签到与补签按钮
	/// </summary>
	void ShowPage()
	{
		// If no toggle is ticked, FindIndex gives -1 and the first page is shown.
		int index = Math.Max(Array.FindIndex(toggles, t => t.value), 0);
		// Saving the page here means the next OnOpen reopens on the same page.
		GameCenter.commonRewardMng.RewardSystemTypeToggle = (RewardSystemType)(index + 1);
		for (int i = 0; i < grids.Length; i++) grids[i].gameObject.SetActive(i == index);
		sevenGrid.gameObject.SetActive(index == 0);
		bool sign = GameCenter.commonRewardMng.RewardSystemTypeToggle == RewardSystemType.Sign;
		checkBtn.gameObject.SetActive(sign);
		recheckBtn.gameObject.SetActive(sign);
		checkCountLab.gameObject.SetActive(sign);
		if (sign) RefreshCheck();
		else RefreshRewards();
	}

	/// <summary>
	/// 条目只在首次显示时取数据，服务器数据到达后按管理器的最新状态重画
	/// </summary>
	void RefreshRewards()
	{
		foreach (CommonRewardItem item in rewardItems)
		{
			// Items in hidden grids are skipped, so only the visible page redraws; the others
			// redraw when ShowPage switches to them.
			if (!item.gameObject.activeInHierarchy) continue;
			if (item.type == RewardSystemType.SevenDaysReward) item.RefreshSevenDaysReward();
			else if (item.type == RewardSystemType.PlayerLevelReward) item.RefreshPlayerLevelReward();
			else item.RefreshOnlineReward();
		}
		foreach (SevenDaysRewardInfo info in GameCenter.commonRewardMng.sevenDaysInfoList) RefreshSevenDay(info);
	}

	void RefreshSevenDay(SevenDaysRewardInfo _info)
	{
		NewSevenItem icon;
		// Icons update only while sevenGrid is visible, which is page 0 only.
		if (sevenGrid.gameObject.activeInHierarchy && sevenItems.TryGetValue(_info.Days, out icon)) icon.SetData(_info, OnClickSevenDay);
	}

	void OnClickSevenDay(GameObject _go)
	{
		SevenDaysRewardInfo info = UIEventListener.Get(_go).parameter as SevenDaysRewardInfo;
		// Only days whose state is CanGet send a claim request; clicks on other days do nothing.
		if (info.rewardState == RewardState.CanGet) GameCenter.commonRewardMng.C2S_AskGetSevenDaysReward(info.Days);
	}

	/// <summary>
	/// 签到日历：每个已配置的日子一格（格子在签到页可见后才生成，Day 须在其 Awake 之后设置）
	/// </summary>
	void RefreshCheck()
	{
		// Nothing happens while the calendar is hidden, so cells are only created once the sign-in
		// page is shown.
		if (!grids[3].gameObject.activeInHierarchy) return;
		DailyActivityMng mng = GameCenter.dailyActivityMng;
		List<int> days = new List<int>(mng.checkInfoDic.Keys);
		// Sorting makes new cells get created in ascending day order.
		days.Sort();
		foreach (int day in days)
		{
			DailyCheckItemUI cell;
			if (!checkItems.TryGetValue(day, out cell))
			{
				cell = Instantiate(checkItem);
				cell.transform.parent = grids[3].transform;
				// Names are zero-padded to two digits: day 7 becomes 07, and day 12 stays 12.
				cell.gameObject.name = day.ToString("D2");
				cell.gameObject.SetActive(true);
				checkItems[day] = cell;
			}
			// Set on new and reused cells alike, so each refresh reapplies the day.
			cell.Day = day;
		}
		// Asks the grid to lay out again so newly added cells take their places.
		grids[3].repositionNow = true;
		checkCountLab.text = mng.stageCheckCount.ToString();
	}
}
