/*
 * Drives a battleground selection window. Refresh copies the battle-field manager's times
 * dictionary into a sorted list, keeps one reusable row per BattleID and then sends a click to one
 * row. RefreshBattleItem stores the clicked battleground in refData and freeIntoNum, shows its map
 * and map-point illustration, picks which match buttons are visible and fills the reward grid. The
 * match buttons all read refData, so they need a row to have been selected first. HandEvent ties
 * Refresh to the count, match-success and match-cancel events, and every method except the
 * constructor first hands off to its hotfix delegate when one is assigned.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using XLua;

public class BattleFieldWnd : GUIBase {
	public BattleRecordSubWnd recordWnd;

	/// <summary>
	/// Row widgets keyed by BattleID. Refresh creates a row only for an unseen id and otherwise
	/// rebinds and re-shows the existing one; rows are never removed here.
	/// </summary>
	private Dictionary<int, BattleItemUI>	allItems;
	/// <summary>
	/// Reward widgets keyed by their index in the reward list. The keys run 0..n-1 with no gaps,
	/// which is what lets HideItems walk them with a plain index loop.
	/// </summary>
	private Dictionary<int, ItemUI>			dropItems;
	private List<EquipmentInfo>				equipmentList;


	public UIExGrid			grid;					//左侧背景图片
	public UIGrid			itemGrid;				//右侧物品掉落grid

	public UIButton			recordBtn;				//战况记录按钮
	public UIButton			singleMatchBtn;			//个人匹配按钮
	public UIButton			teamMatchBtn;			//组队匹配按钮
	public UIButton			cancelBtn;				//取消匹配按钮

	public GameObject noOpenObj;             //"未开启"提示

	//战场地图
	public GameObject mapOne;
	public GameObject mapTwo;
	public GameObject mapThree;
	public GameObject mapFour;
	public GameObject mapFive;
	//地图图解
	public GameObject closeBg;
	public GameObject jieshaoPanel;
	public GameObject jieshaoBtn;
	public GameObject jieshaoClose;
	public GameObject resourceObj;
	public GameObject flagObj;
	public GameObject meleeObj;
	public GameObject fightPointOneObj;
	public GameObject fightPointTwoObj;
	public GameObject dartProtectObj;
	public GameObject mobaObj;
	public GameObject dyhblObj;
	public GameObject hyzwdfnObj;
	public GameObject syswzObj;
	public GameObject rmrgObj;
	public GameObject DemonObj;

	protected int profID;

	//服务器2012新增
	protected bool firstRun;	//打开界面是否第一次刷新
	protected BattleFieldInfo	refData;		//记录活动数据
	/// <summary>
	/// Set in RefreshBattleItem as Times minus BattleUseTimes, e.g. 5 - 2 = 3. SingleMacth allows a
	/// match only while this is above zero.
	/// </summary>
	protected int		freeIntoNum;	//剩余免费进入次数
	protected List<BattleFieldInfo>			battleList;

	/// <summary>
	/// Hotfix hooks. When one is assigned, its method calls it with this instance (and the method's
	/// argument) and returns without running its own body. The constructor hook runs after the
	/// fields are initialised rather than replacing them.
	/// </summary>
	private static __Gen_Hotfix_Delegate0 _c__Hitfix0_ctor;
	private static __Gen_Hotfix_Delegate0 __Hitfix0_Awake;
	private static __Gen_Hotfix_Delegate0 __Hitfix0_OnOpen;
	private static __Gen_Hotfix_Delegate0 __Hitfix0_OnClose;
	private static __Gen_Hotfix_Delegate35 __Hitfix0_HandEvent;
	private static __Gen_Hotfix_Delegate5 __Hitfix0_OnClickRecord;
	private static __Gen_Hotfix_Delegate5 __Hitfix0_SingleMacth;
	private static __Gen_Hotfix_Delegate5 __Hitfix0_TeamMatch;
	private static __Gen_Hotfix_Delegate5 __Hitfix0_CancelMacth;
	private static __Gen_Hotfix_Delegate0 __Hitfix0_Refresh;
	private static __Gen_Hotfix_Delegate5 __Hitfix0_RefreshBattleItem;
	private static __Gen_Hotfix_Delegate0 __Hitfix0_HideMaps;
	private static __Gen_Hotfix_Delegate0 __Hitfix0_HideItems;
	private static __Gen_Hotfix_Delegate0 __Hitfix0_HideMapPoint;
	private static __Gen_Hotfix_Delegate0 __Hitfix0_HideBattleBtn;

	public BattleFieldWnd () {
		// The collections are created here, before any hook, so Refresh and RefreshBattleItem can
		// use them without null checks.
		allItems = new Dictionary<int, BattleItemUI>();
		dropItems = new Dictionary<int, ItemUI>();
		equipmentList = new List<EquipmentInfo>();
		firstRun = true;
		battleList = new List<BattleFieldInfo>();
		if (_c__Hitfix0_ctor != null) {
			_c__Hitfix0_ctor(this);
		}
	}
	void Awake () {
		if (__Hitfix0_Awake != null){
			__Hitfix0_Awake(this);
			return;
		}
		layer = GUIZLayer.TOPWINDOW;
		mutualExclusion = true;
		
		//初始化战场次数
		GameCenter.battleFieldMng.C2S_RequestBattleUseNum();
		if (null != recordBtn) {
			UIEventListener.Get(recordBtn.gameObject).onClick = OnClickRecord;
		}
		if (singleMatchBtn != null) {
			UIEventListener.Get(singleMatchBtn.gameObject).onClick = SingleMacth;
		} else {
			Debug.LogError("个人匹配按钮引用丢失");
		}
		if (teamMatchBtn != null) {
			UIEventListener.Get(teamMatchBtn.gameObject).onClick = TeamMatch;
		} else {
			Debug.LogError("组队匹配按钮引用丢失");
		}
		if (cancelBtn != null) {
			UIEventListener.Get(cancelBtn.gameObject).onClick = CancelMacth;
		} else {
			Debug.LogError("取消匹配按钮引用丢失");
		}
		//测试用，界面出错 - 为排查具体出错的地方。
		if (mapOne == null) {
			Debug.LogError("战场图解mapOne引用丢失");
		}
		if (mapTwo == null) {
			Debug.LogError("战场图解mapTwo引用丢失");
		}
		
		if (resourceObj == null) {
			Debug.LogError("战场图解resourceObj引用丢失");
		}
		if (flagObj == null) {
			Debug.LogError("战场图解flagObj引用丢失");
		}
		if (meleeObj == null) {
			Debug.LogError("战场图解meleeObj引用丢失");
		}
		if (fightPointOneObj == null) {
			Debug.LogError("战场图解fightPointOneObj引用丢失");
		}
		if (mobaObj == null) {
			Debug.LogError("战场图解mobaObj引用丢失");
		}
		// 半透明关闭层
		if (closeBg != null)
		{
			// Switching to NONE/NONE closes this window together with any other open UI.
			UIEventListener.Get(closeBg).onClick = delegate(GameObject a)
			{
				GameCenter.uIMng.SwitchToUI(GUIType.NONE, GUIType.NONE);
			};
		}
		if (jieshaoBtn != null)
		{
			UIEventListener.Get(jieshaoBtn).onClick = delegate(GameObject a)
			{
				jieshaoPanel.active = true;
			};
		}
		if (jieshaoClose != null)
		{
			UIEventListener.Get(jieshaoClose).onClick = delegate(GameObject a)
			{
				jieshaoPanel.active = false;
			};
		}
	}
	protected override void OnOpen () {
		if (__Hitfix0_OnOpen != null){
			__Hitfix0_OnOpen(this);
			return;
		}
		base.OnOpen ();
		// The profession is re-read on every open, not only once in Awake.
		profID = GameCenter.mainPlayerMng.MainPlayerInfo.Prof;
	}
	protected override void OnClose () {
		if (__Hitfix0_OnClose != null){
			__Hitfix0_OnClose(this);
			return;
		}
		base.OnClose();
		// The record sub-window is closed together with this window.
		if (recordWnd != null) {
			recordWnd.CloseUI();
		}
	}
	protected override void HandEvent (bool _bind) {
		if (__Hitfix0_HandEvent != null){
			__Hitfix0_HandEvent(this, _bind);
			return;
		}
		base.HandEvent(_bind);
		// Binding and unbinding use the same Refresh method group, so a false call removes exactly
		// what a true call added.
		if (_bind) {
			GameCenter.battleFieldMng.OnBattleTimesDicUpdate +=Refresh;
			GameCenter.dungeonMng.OnSuccMatchBattleUpdate += Refresh;
			GameCenter.dungeonMng.OnCancleBattleMatchUpdate += Refresh;
		} else {
			GameCenter.battleFieldMng.OnBattleTimesDicUpdate -= Refresh;
			GameCenter.dungeonMng.OnSuccMatchBattleUpdate -= Refresh;
			GameCenter.dungeonMng.OnCancleBattleMatchUpdate -= Refresh;
		}
	}
	// 点击战况记录按钮
	void OnClickRecord(GameObject _obj) {
		if (__Hitfix0_OnClickRecord != null){
			__Hitfix0_OnClickRecord(this, _obj);
			return;
		}
		SwitchToSubWnd(SubGUIType.BATTLERECORD);
	}
	//个人匹配按钮-满足条件打开匹配界面
	void SingleMacth(GameObject _obj) {
		if (__Hitfix0_SingleMacth != null){
			__Hitfix0_SingleMacth(this, _obj);
			return;
		}
		// Checks run in order: level (message 13), free entries left (275), not in a team (38),
		// the dungeon and top-pk match prompts, the guild dungeon team (417), and only then the
		// match request.
		if (GameCenter.mainPlayerMng.MainPlayerInfo.Level >= refData.Level) {
			if (freeIntoNum > 0) {
				if(GameCenter.teamMng.isInTeam) { // 是否有队伍
					GameCenter.messageMng.AddClientMsg(38);
				}	else {
					bool flag1 = GameCenter.dungeonMng.IsAbandonDungeonMatch(delegate() {
						// 主界面
						GameCenter.battleFieldMng.C2S_RequestMatchBattle((ulong)refData.ID);
					});
					// 打断副本匹配确认框后结束
					if(flag1) {
						return;
					}
					bool flag2 = GameCenter.toppkMng.IsAbandonToppkMatch(delegate() {
						// 主界面
						GameCenter.battleFieldMng.C2S_RequestMatchBattle((ulong)refData.ID);
					});
					// 打断副本匹配确认框后结束
					if(flag2) {
						return;
					}
					bool gdflag = GameCenter.guildMng.IsGuildDungeonTeam();
					if (!gdflag){
						GameCenter.battleFieldMng.C2S_RequestMatchBattle((ulong)refData.ID);

					}else{
						GameCenter.messageMng.AddClientMsg(417);
					}
					
				}
			} else {
				GameCenter.messageMng.AddClientMsg(275);
			}
		} else {
			GameCenter.messageMng.AddClientMsg(13);
		}
	}
	//组队匹配按钮-满足条件打开匹配界面
	protected void TeamMatch(GameObject _go) {
		if (__Hitfix0_TeamMatch != null){
			__Hitfix0_TeamMatch(this, _go);
			return;
		}
		// A team match needs both a team and leadership. It sends BattleID, while the single match
		// and cancel buttons send ID.
		if (!GameCenter.teamMng.isInTeam) {
			GameCenter.messageMng.AddClientMsg(356);
			return;
		}
		
		if (!GameCenter.teamMng.isLeader) {
			GameCenter.messageMng.AddClientMsg(396);
			return;
		}		
		GameCenter.battleFieldMng.C2S_TeamateLeaderEnter((ulong)refData.BattleID);
	}
	//取消匹配按钮
	void CancelMacth(GameObject _obj) {
		if (__Hitfix0_CancelMacth != null){
			__Hitfix0_CancelMacth(this, _obj);
			return;
		}
		// Cancels by refData.ID, the same key that RefreshBattleItem looks for in
		// MatchBattleIDList.
		GameCenter.battleFieldMng.C2S_CancleBattleMatch((ulong)refData.ID);
	}
	void Refresh() {
		if (__Hitfix0_Refresh != null){
			__Hitfix0_Refresh(this);
			return;
		}
		// The list is rebuilt from scratch on each event, then sorted so the rows keep a stable
		// order.
		battleList.Clear();
		FDictionary battleDic = GameCenter.battleFieldMng.BattleTimesDic;
		if (battleDic == null) {
			Debug.LogError("获取战场数据出错");
			return;
		}
		foreach (var item in battleDic.Values)
		{
			battleList.Add((BattleFieldInfo)item);
		}
		battleList.Sort(BattleComparer.Instance);

		if (grid != null) {
			// Rows are only added or re-shown. A BattleID missing from the current data keeps its
			// row and its active state.
			for (int i = 0; i < battleList.Count; ++i) {
				int battleId = battleList[i].BattleID;
				if (!allItems.ContainsKey(battleId))
				{
					var newItem = BattleItemUI.CreateNew(battleList[i], grid.transform, RefreshBattleItem);
					allItems.Add(battleId, newItem);
				} 
				else 
				{
					allItems [battleId].SetData (battleList [i], RefreshBattleItem);
					allItems [battleId].gameObject.SetActive (true);
					
					
				}
			}

			//第一次
			if (firstRun==true) {
				firstRun = false;					
				// A nonzero MatchBattleID is used directly as a key, so a row for that
				// battleground must already exist. SendMessage with DontRequireReceiver reproduces
				// a user click without logging when no receiver exists.
				if (GameCenter.dungeonMng.MatchBattleID != 0) {
					//刚开始打开面板打开匹配界面
					allItems[GameCenter.dungeonMng.MatchBattleID].SendMessage("OnClick", allItems[GameCenter.dungeonMng.MatchBattleID].battleObj, SendMessageOptions.DontRequireReceiver);
										
				} 
				//选择第一个
				else if(allItems.ContainsKey(1)){
					//选择第一个
					allItems[1].SendMessage("OnClick", allItems[1].battleObj, SendMessageOptions.DontRequireReceiver);
				}
			} 
			//其他正常情况
			else {
				// Later refreshes re-select the current battleground, so it depends on refData
				// having been set by an earlier selection and on its BattleID being a key in allItems.
				allItems[refData.BattleID].SendMessage("OnClick", allItems[refData.BattleID].battleObj, SendMessageOptions.DontRequireReceiver);
			}
			
			
			// Repositioning follows the loop so newly created and re-shown rows are laid out
			// together.
			grid.Reposition();
		} else {
			Debug.LogError("战场选择界面左侧grid组件引用丢失");
		}
	}
	/// <summary>
	/// 点击WnChannel_Challenge_Item触发事件
	/// </summary>
	/// <param name="go"></param>
	public void RefreshBattleItem(GameObject go) {
		if (__Hitfix0_RefreshBattleItem != null){
			__Hitfix0_RefreshBattleItem(this, go);
			return;
		}
		// The clicked object's listener carries the battleground as its parameter. The as cast
		// yields null for any other type, which ends in the error log below.
		refData = UIEventListener.Get(go).parameter as BattleFieldInfo;
		
		if (refData != null)
		{
			freeIntoNum = refData.Times - refData.BattleUseTimes;
		   
			//切换战场地图
			HideMaps();
			switch (refData.Text)
			{
				case BattleMap.MapOne:
					if (mapOne != null)
					{
						mapOne.SetActive(true);
					}
					break;
				case BattleMap.MapTwo:
					if (mapTwo != null)
					{
						mapTwo.SetActive(true);
					}
					break;
				case BattleMap.MapThree:
					if (mapThree != null)
					{
						mapThree.SetActive(true);
					}
					break;
				case BattleMap.MapFour:
					if (mapFour != null)
					{
						mapFour.SetActive(true);
					}
					break;
				case BattleMap.MapFive:
					if (mapFive != null)
					{
						mapFive.SetActive(true);
					}
					break;
			}
			//更新战场图解
			HideMapPoint();
			switch (refData.MapPoint)
			{
				case BattleReport.Resource:
					if (resourceObj != null)
					{
						resourceObj.SetActive(true);
					}
					break;
				case BattleReport.Flag:
					if (flagObj != null)
					{
						flagObj.SetActive(true);
					}
					break;
				case BattleReport.Melee:
					if (meleeObj != null)
					{
						meleeObj.SetActive(true);
					}
					break;
				case BattleReport.FightPointOne:
					if (fightPointOneObj != null)
					{
						fightPointOneObj.SetActive(true);
					}
					break;
				case BattleReport.Moba:
					if (mobaObj != null)
					{
						mobaObj.SetActive(true);
					}
					break;

				case BattleReport.Dyhbl:
					if (dyhblObj != null)
					{
						dyhblObj.SetActive(true);
					}
					break;
				case BattleReport.Hyzwdfn:
					if (hyzwdfnObj != null)
					{
						hyzwdfnObj.SetActive(true);
					}
					break;
				case BattleReport.Syswz:
					if (syswzObj != null)
					{
						syswzObj.SetActive(true);
					}
					break;
				case BattleReport.Rmrg:
					if (rmrgObj != null)
					{
						rmrgObj.SetActive(true);
					}
					break;
				case BattleReport.Emgc:
					if (DemonObj != null)
					{
						DemonObj.SetActive(true);
					}
					break;
			}

			// A closed battleground returns before the reward section, so the reward grid keeps
			// the previous selection's items. HideBattleBtn runs before noOpenObj is shown because
			// it also hides noOpenObj.
			if (!refData.BattleState) {
				HideBattleBtn();
				if (teamMatchBtn != null) {
					teamMatchBtn.gameObject.SetActive(false);
				}
				// 未开启-关闭匹配面板
				if (noOpenObj != null) {
					noOpenObj.SetActive(true);
				}
				return;
			}

			//已经在匹配中-只显示取消匹配按钮
			if (GameCenter.dungeonMng.MatchBattleIDList.Count != 0) {
				if (teamMatchBtn != null) {
					teamMatchBtn.gameObject.SetActive(false);
				}
				// 匹配中-关闭匹配面板
				if (GameCenter.dungeonMng.MatchBattleIDList.Contains(refData.ID)) {
					HideBattleBtn();
					// 显示取消按钮
					if (cancelBtn != null) {
						cancelBtn.gameObject.SetActive(true);
					}
				} else {
					HideBattleBtn();
				}
					return;

			} else {
				//判断是否是组队战场，显示组队匹配按钮
				teamMatchBtn.gameObject.SetActive(refData.BattleType == BattleFieldType.Cooperation);
				HideBattleBtn();
				if (singleMatchBtn != null) {
					singleMatchBtn.gameObject.SetActive(true);
				}
			}


			//填充奖励物品信息
			equipmentList.Clear();
			// All reward widgets are hidden first and only the first Count are refilled. For
			// example, after a list of 4 a list of 2 leaves indexes 2 and 3 hidden.
			HideItems();
			for (int i = 0; i < refData.AllrewardList.Count; i++) {
				//把物品数据放进列表中
				EquipmentInfo equipment = new EquipmentInfo(refData.AllrewardList[i], EquipmentBelongTo.PREVIEW);
				// Index i is the reward's position, so widgets are reused by slot whatever item
				// they held before.
				if (!dropItems.ContainsKey(i))
				{
					var newItem = ItemUI.CreatNew(itemGrid.transform, Vector3.zero, Vector3.one, true);
					newItem.FillInfo(equipment);
					dropItems.Add(i, newItem);
				} 
				else 
				{
					dropItems [i].FillInfo (equipment);
					dropItems [i].gameObject.SetActive (true);
				}
				// The grid is repositioned after each item, and only when the reward list is
				// non-empty.
				if (itemGrid != null) {
					itemGrid.Reposition();
				} else {
					Debug.LogError("战场选择界面物品显示grid组件引用丢失");
				}
			}
			
		}
		else
		{
			Debug.LogError("BattleFieldInfo组件获取失败!");
		}
	}
	/// <summary>
	/// 隐藏所有地图
	/// </summary>
	protected void HideMaps()
	{
		if (__Hitfix0_HideMaps != null){
			__Hitfix0_HideMaps(this);
			return;
		}
		if (mapOne != null)
		{
			mapOne.SetActive(false);
		}
		if (mapTwo != null)
		{
			mapTwo.SetActive(false);
		}
		if (mapThree != null)
		{
			mapThree.SetActive(false);
		}
		if (mapFour != null)
		{
			mapFour.SetActive(false);
		}
		if (mapFive != null)
		{
			mapFive.SetActive(false);
		}
	}
	/// <summary>
	/// 物品显示预制clone值隐藏
	/// </summary>
	void HideItems() {
		if (__Hitfix0_HideItems != null){
			__Hitfix0_HideItems(this);
			return;
		}
		// Relies on the keys being 0..Count-1; reading dropItems[i] by index would fail if a slot
		// were missing.
		for (int i = 0; i < dropItems.Count; ++i) {
			if (dropItems[i] != null) {
				dropItems[i].gameObject.SetActive(false);
			}
		}
	}
	/// <summary>
	/// 隐藏战场图解
	/// </summary>
	void HideMapPoint() {
		if (__Hitfix0_HideMapPoint != null){
			__Hitfix0_HideMapPoint(this);
			return;
		}
		if (resourceObj != null) {
			resourceObj.SetActive(false);
		}
		if (flagObj != null) {
			flagObj.SetActive(false);
		}
		if (meleeObj != null) {
			meleeObj.SetActive(false);
		}
		if (fightPointOneObj != null) {
			fightPointOneObj.SetActive(false);
		}
		if (mobaObj != null) {
			mobaObj.SetActive(false);
		}
		if (dyhblObj != null) {
			dyhblObj.SetActive(false);
		}
		if (hyzwdfnObj != null) {
			hyzwdfnObj.SetActive(false);
		}
		if (syswzObj != null) {
			syswzObj.SetActive(false);
		}
		if (rmrgObj != null) {
			rmrgObj.SetActive(false);
		}
		if (DemonObj != null) {
			DemonObj.SetActive(false);
		}
	}
	/// <summary>
	/// 是否显示匹配控制按钮
	/// </summary>
	void HideBattleBtn() {
		if (__Hitfix0_HideBattleBtn != null){
			__Hitfix0_HideBattleBtn(this);
			return;
		}
		// Hides the single match button, the cancel button and the not-open notice but not the
		// team button; callers then re-show what the current state needs.
		if (singleMatchBtn != null) {
			singleMatchBtn.gameObject.SetActive(false);
		}
		if (cancelBtn != null) {
			cancelBtn.gameObject.SetActive(false);
		}
		if (noOpenObj != null) {
			noOpenObj.SetActive(false);
		}
	}
}
