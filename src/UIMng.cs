/*
 * Creates, opens, switches and destroys windows by GUIType. Window classes are found by name in
 * the guiClass and subWndClass tables, cloned from their prefab under the UI root and cached in
 * guiDic. SwitchToUI opens a window and, when it is mutually exclusive, releases every other
 * exclusive window except the one named as its back target. That back target is stored in
 * backTypeDic. Releasing a window destroys it and switches back to its stored target, while GenGUI
 * opens a window without closing any.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面管理：按 GUIType 生成、切换、释放界面。互斥界面同时只开一个，释放时回到打开它时指定的返回界面
/// </summary>
public class UIMng
{
	/// <summary>
	/// 背包打开时进入回收模式的一次性请求
	/// </summary>
	public static bool isOpen;

	/// <summary>
	/// GUIType → 界面类名
	/// </summary>
	static readonly Dictionary<GUIType, string> guiClass = new Dictionary<GUIType, string>()
	{
		{ GUIType.LOGIN, "LoginWnd" }, { GUIType.MESSAGE, "MessageWnd" }, { GUIType.EQUIPMENTTIP, "EquipmentTooltipWnd" }, { GUIType.STARUP, "StarUpUI" }, { GUIType.BINDMOBILE, "BindMobileWnd" }, { GUIType.LOGINNOTICE, "LoginNoticeWnd" }, { GUIType.CREATECHAR, "CreateCharWnd" },
		{ GUIType.MAINFIGHT, "MainFightWnd" }, { GUIType.QUITWND, "QuitBox" }, { GUIType.CHANGENAME, "ChangeNameWnd" },
		{ GUIType.SCENETIP, "SceneTipWnd" }, { GUIType.CHECKMENU, "CheckMenuWnd" }, { GUIType.ABYSSBOX, "AbyssBoxWnd" },
		{ GUIType.ABYSS, "AbyssWnd" }, { GUIType.BATTLESETTLEMENT, "BattleSettlementWnd" }, { GUIType.BATTLEREADYWND, "BattleTeamReadyWnd" },
		{ GUIType.WILDBOSSFAIL, "BossFailWnd" }, { GUIType.WILDBOSSWIN, "BossRewardWnd" }, { GUIType.CALLEDGUILD, "CalledGuildWnd" },
		{ GUIType.CAMPJOIN, "CampSelectWnd" }, { GUIType.ChapterDungen, "ChapterDungenWnd" }, { GUIType.CHAPTER, "ChapterWnd" },
		{ GUIType.CHARGEREWARD, "ChargeFirstWnd" }, { GUIType.BATTLEFKILL, "ContinueKillWnd" }, { GUIType.TIMER, "CountDownWnd" },
		{ GUIType.COUNTRYENTOURAGEWND, "CountryEntourageWnd" }, { GUIType.COUNTRYFIGHTWND, "CountryFightMainWnd" },
		{ GUIType.DAMAGESTATISTICSWND, "DamageStatisticsWnd" }, { GUIType.DUNGEONSTORE, "DungeonMallWnd" },
		{ GUIType.DUNGEONDEADWND, "DungeonRebornWnd" }, { GUIType.DUNGEONSETTLEMENT, "DungeonSettlementWnd" }, { GUIType.EIO, "EioWnd" },
		{ GUIType.ENTOURAGE_MAIN, "EntourageMainWnd" }, { GUIType.FIRSTCHARGETIP, "FirstChargeTipWnd" }, { GUIType.NEWTHINGSGET, "GetThingsPreview" },
		{ GUIType.GROWCANONGUIDE, "GrowCanonWnd" }, { GUIType.GUILDDUNGEONAPPLY, "GuildDungeonApplyWnd" }, { GUIType.GUILDCALL, "GuildDungeonCallWnd" },
		{ GUIType.GUILDSTROE, "GuildMallWnd" }, { GUIType.GUILDMEMAPPLY, "GuildMemberApplyWnd" }, { GUIType.GUILDNEWDUNGEON, "GuildNewDungeonWnd" },
		{ GUIType.GUILDDUNGEONDEAFWND, "GuildRebornWnd" }, { GUIType.GUILDREDBOXRESULT, "GuildRedBoxResultWnd" }, { GUIType.GUILDREDBOX, "GuildRedBoxWnd" },
		{ GUIType.GUILDWAGES, "GuildWagesWnd" }, { GUIType.HERORENT, "HeroGuildRentWnd" }, { GUIType.HISTORYITEMS, "HistoryItemsWnd" },
		{ GUIType.MOVESAND, "MoveSandWnd" }, { GUIType.RECOMMENDFRIENDS, "RecommendWnd" }, { GUIType.FRIEND, "NewFriendMainWnd" },
		{ GUIType.NPCDIALOGUE, "NPCDialogueWnd" }, { GUIType.RELICUP, "NRelicUpWnd" }, { GUIType.NEWBIEGUIDE, "NewBieWnd" },
		{ GUIType.NPCSTORE, "NpcMallWnd" }, { GUIType.PREVIEWOTHERS, "OpcEquipWnd" }, { GUIType.PRIVATEBOSS, "PrivateBossWnd" },
		{ GUIType.DEADWND, "RebornWnd" }, { GUIType.RETURNCITY, "ReturnCityWnd" }, { GUIType.RANDOMCHESTBOX, "ShowBoxRewardUI" },
		{ GUIType.FULLSERVICECHARE, "AllRechargeRankWnd" }, { GUIType.MAINPLAYER_EQUIPMENT, "BackPackWnd" },
		{ GUIType.CAMPMAIN, "CampMainWnd" }, { GUIType.MILITARY, "MilitaryMainWnd" }, { GUIType.LARGEMAP, "LargeMapWnd" }, { GUIType.TASK, "TaskTeamWnd" },
		{ GUIType.LITTLEMAP, "LittleMapWnd" },
		{ GUIType.SKILLRELEASE, "SkillReleaseWnd" },
		{ GUIType.CHARGEVIP, "VipRechargeMainWnd" }, { GUIType.HEROMALL, "HeroMallWnd" },
		{ GUIType.TIMELIMITBAG, "TimeLimitBagWnd" }, { GUIType.SINGLERECHARGE, "ChargeSingleWnd" },
		{ GUIType.WEEKRECHARGE, "ChargeWeekWnd" }, { GUIType.CHARGEGIFTWND, "ChargeGiftWnd" },
		{ GUIType.INFORMATION, "StateWnd" }, { GUIType.SKILLUPGRADE, "SkillUpgradesWnd" }, { GUIType.MENU, "PropertyWnd" }, { GUIType.CHARACTER, "CharacterWnd" },
		{ GUIType.CHARACTERVIEW, "CharacterViewWnd" }, { GUIType.STARREPUTATION, "StarReputationWnd" },
		{ GUIType.BACKPACK, "BackPackWnd" }, { GUIType.STRENG, "StrengWnd" }, { GUIType.RECYCLE, "RecycleWnd" }, { GUIType.FITTINGROOM, "FittingRoomWnd" },
		{ GUIType.ENTOURAGE, "NewEntourageWnd" }, { GUIType.PET, "NPetWnd" }, { GUIType.MOUNT, "MountWnd" }, { GUIType.ANCIENTRELIC, "NRelicWnd" },
		{ GUIType.RANKING, "RankingWnd" }, { GUIType.GUILDMAIN, "GuildMainWnd" }, { GUIType.GUILDDUNGEONPLAYER, "GuildDungeonPlayerWnd" },
		{ GUIType.DUNGEON, "DungeonWnd" }, { GUIType.DUNGEONREADY, "DungeonReadyWnd" }, { GUIType.WILDBOSS, "WildBossWnd" },
		{ GUIType.HEROEXPEDITION, "HeroExpeditionMainWnd" }, { GUIType.HEROKILLER, "NHeroChanllengeWnd" }, { GUIType.HEROKILLERCONTINUE, "HeroKillerContinueWnd" }, { GUIType.BOXINGCLUB, "BoxingClubWnd" },
		{ GUIType.BATTLEFIELD, "BattleFieldWnd" }, { GUIType.ARENE, "ArenaWnd" }, { GUIType.BATTLESURE, "BattleReadyWnd" },
		{ GUIType.ARTIFACT, "ArtifactWnd" },
		{ GUIType.SEARCHTREASURE, "DuringDigTreatureWnd" }, { GUIType.BATTLEFIGHTINFO, "BattleFightInfoWnd" },
		{ GUIType.EQUIPIMPREWARD, "EquipImpRewardWnd" },
		{ GUIType.HEROAWAKE, "HeroAwakeWnd" },
		{ GUIType.POSTREWARD, "PostRewardWnd" },
		{ GUIType.MONSTERHEAD, "MonsterHeadWnd" }, { GUIType.COUNTRYTOP, "CountryTopWnd" }, { GUIType.KINGSCORETOP, "KingScoreTopWnd" },
		{ GUIType.CITYEXP, "CityExpWnd" },
		{ GUIType.MYFRIENDS, "MyFriendsWnd" }, { GUIType.SHAREGAME, "IWantShareIt" },
		{ GUIType.MAINMALL, "MainMallWnd" }, { GUIType.RECHARGEREWARD, "RechargeRewardMainWnd" }, { GUIType.GSREWARD, "GsRewardWnd" },
		{ GUIType.ACHIEVEMENT, "AchievementWnd" }, { GUIType.OPENSERVICE, "OpenServiceWnd" },
		{ GUIType.COMMONDREWARD, "CommonRewardWnd" }, { GUIType.RANDCHEST, "RandomChestWnd" },
		{ GUIType.CHAT, "ChatWnd" }, { GUIType.ACHIEVESHOW, "AchieveShowWnd" },
		{ GUIType.SWEEP, "TrialSweepWnd" },
		{ GUIType.QUICKTEAM, "QuickTeamWnd" },
		{ GUIType.TEAMMATEWND, "TeamMateWnd" },
		{ GUIType.TOPPKSURE, "ToppkSureWnd" },
		{ GUIType.LOGINREDRECHARGE, "ChargeGetRewardWnd" }, { GUIType.GROWRECHARGE, "ChargeGetRewardWnd" },
		{ GUIType.CHARGERANKWND, "GmRankWnd" }, { GUIType.CONSUMERANKWND, "GmRankWnd" },
		{ GUIType.DAYCHARGEWND, "DayChargeWnd" },
		{ GUIType.TASK_MAIN, "TaskMainWnd" },
		{ GUIType.DIAMONDBUYGOLD, "DiamondBuyGoldWnd" },
		{ GUIType.GUILDEDAILY, "GuildTaskWnd" },
		{ GUIType.JACKETPOTMALL, "JacketPotMallWnd" }, { GUIType.LIMITGIFT, "LimitGiftWnd" },
		{ GUIType.ENTOURAGEFIGHT, "EntourageFightWnd" },
		{ GUIType.MAILBOX, "MailBoxWnd" },
		{ GUIType.POWERSAVING, "PowerSavingWnd" }, { GUIType.PASSWORDRED, "PasswordRedBagWnd" }, { GUIType.GUILDEINVITED, "GuildeInvitedWnd" }, { GUIType.GROWBOOK, "GrowBookWnd" },
	};
	/// <summary>
	/// SubGUIType → 子界面类名
	/// </summary>
	static readonly Dictionary<SubGUIType, string> subWndClass = new Dictionary<SubGUIType, string>()
	{
		{ SubGUIType.CLOTH, "FashionWnd" },
		{ SubGUIType.TITLE, "TitleWnd" }, { SubGUIType.PEAKLV, "PeakLevelSubWnd" }, { SubGUIType.SKILLUPGRUADE, "SkillSubWnd" }, { SubGUIType.MASTERY, "MasteryWnd" },
		{ SubGUIType.QUEUE, "QueueSubWnd" },
		{ SubGUIType.STRENG, "Strenge" }, { SubGUIType.STARUP, "StarUp" }, { SubGUIType.RECAST, "Recast" }, { SubGUIType.INLAY, "Inlay" }, { SubGUIType.POWERPOT, "Smelter" },
		{ SubGUIType.RECYCLE, "RecycleSubWnd" }, { SubGUIType.SYNTHESIS, "SynthesisSubWnd" }, { SubGUIType.SUIT, "SuitWnd" },
		{ SubGUIType.WORLDMAP, "WorldMapWnd" }, { SubGUIType.CHANGELINE, "ChangeLineWnd" }, { SubGUIType.CAMPBASE, "CampNewBaseWnd" }, { SubGUIType.CAMPFIGHT, "CampCongressWnd" },
		{ SubGUIType.MILITARYBASE, "MilitaryBaseWnd" }, { SubGUIType.COUNTRYFIGHTBASE, "CountryBaseWnd" }, { SubGUIType.COUNTRYFIGHTRECORD, "CountryRecordWnd" }, { SubGUIType.KINGSQUAREWAR, "KingSquareWnd" },
		{ SubGUIType.RECHARGE, "RechargeWnd" }, { SubGUIType.VIP, "VipWnd" }, { SubGUIType.NORMALMALL, "NomalMallWnd" },
		{ SubGUIType.MILITARYMALL, "NomalMallWnd" },
		{ SubGUIType.ENTOURAGE_BRIEF, "EntourageBriefWnd" }, { SubGUIType.ENTOURAGE_EQ, "EntourageSkillWnd" }, { SubGUIType.ENTOURAGE_FETTERS, "EntourageFettersWnd" }, { SubGUIType.ENTOURAGE_MASTERY, "EntourageMasteryWnd" },
		{ SubGUIType.MOUNTCHANGE, "MountChangeWnd" }, { SubGUIType.MOUNTFEED, "MountFeedWnd" }, { SubGUIType.MOUNTEQ, "MountEqWnd" },
		{ SubGUIType.PETFOUDATION, "PetGrowWnd" }, { SubGUIType.PETCOLLECT, "PetCollectWnd" },
		{ SubGUIType.PREVIEWINFORMATION, "OpcInfoSub" }, { SubGUIType.PREVIEWENTOURAGE, "OPCEntourageSub" }, { SubGUIType.PREVIEWRELIC, "OPCRelicSub" },
		{ SubGUIType.HEROEXPEDITIONDOINGTASK, "HeroDoingTaskWnd" }, { SubGUIType.BATTLERECORD, "BattleRecordSubWnd" },
		{ SubGUIType.HEROEXPEDITIONTASK, "HeroTaskWnd" },
		{ SubGUIType.INFORMATION, "OpcInfoSub" },
		{ SubGUIType.COUNRYTASK, "CountryTaskWnd" },
		{ SubGUIType.PREVIEWPET, "OpcPetSub" }, { SubGUIType.PREVIEWMOUNT, "OpcMountSub" }, { SubGUIType.PREVIEWSKILL, "OpcSkillSub" },
		{ SubGUIType.FRIENDS, "FriendsSubWnd" }, { SubGUIType.ENEMY, "EnemySubWnd" }, { SubGUIType.BLACKLIST, "BlackListSubWnd" }, { SubGUIType.UNION_RANK, "RankingUnionWnd" },
		{ SubGUIType.GUILDINFO, "GuildBaseWnd" }, { SubGUIType.GUILDBUILDING, "GuildBuildingWnd" }, { SubGUIType.GUILDDUNGEON, "GuildDungeonWnd" }, { SubGUIType.GUILDEDAILY, "GuildNewFunctionWnd" },
		{ SubGUIType.OPENLEVELRANK, "LevelRankSubWnd" }, { SubGUIType.OPENHERORANK, "HeroRankSubWnd" }, { SubGUIType.OPENGUILDRANK, "GuildRankSubWnd" },
		{ SubGUIType.OPENGSRANK, "GsRankSubWnd" }, { SubGUIType.OPENWARFARE, "WarfareRankSubWnd" }, { SubGUIType.SEVENTARGET, "SevenTargetSubWnd" },
		{ SubGUIType.ACHIEVEKIND, "AchieveKindSubWnd" },
		{ SubGUIType.DRAGON, "CampHonorFightWnd" },
		{ SubGUIType.TRIALSDIFFICULT, "TrialsDifficultWnd" },
		{ SubGUIType.COSMETIC, "CosmeticWnd" },
		{ SubGUIType.PETSKill, "PetSkillWnd" },
		{ SubGUIType.PLAYERCIRCLE, "PlayCircleSubWnd" }, { SubGUIType.LUCKYCIRCLE, "LuckyCircleSubWnd" },
	};

	/// <summary>
	/// 充值奖励主界面（RECHARGEREWARD）页签所开的界面：与主界面并排显示，打开时不互斥关闭主界面
	/// </summary>
	static readonly HashSet<GUIType> rechargeRewardPages = new HashSet<GUIType>()
	{
		GUIType.CHARGEREWARD, GUIType.WEEKRECHARGE, GUIType.LOGINREDRECHARGE, GUIType.GROWRECHARGE, GUIType.DAYCHARGEWND, GUIType.REPEATRECHARGE, GUIType.SINGLERECHARGE,
		GUIType.CHARGEGIFTWND, GUIType.CONTINUERECHARGE, GUIType.CHARGERANKWND, GUIType.CONSUMERANKWND, GUIType.FULLSERVICECHARE, GUIType.TIMELIMITBAG,
	};

	/// <summary>
	/// Holds the windows created so far, one per GUIType. An entry stays until Release removes it,
	/// and GetOrCreate replaces an entry whose value has become null.
	/// </summary>
	protected Dictionary<GUIType, GUIBase> guiDic = new Dictionary<GUIType, GUIBase>();
	/// <summary>
	/// Maps each opened type to the window to switch back to when it is released; GUIType.NONE
	/// means no switch.
	/// </summary>
	protected Dictionary<GUIType, GUIType> backTypeDic = new Dictionary<GUIType, GUIType>();
	/// <summary>
	/// Holds the last type that SwitchToUI recorded on its closing path; releasing that type resets
	/// it to NONE.
	/// </summary>
	protected GUIType curOpenType = GUIType.NONE;
	/// <summary>
	/// Every top-level window that GetOrCreate spawns is parented here.
	/// </summary>
	protected Transform uiRoot;

	/// <summary>
	/// 当前打开的互斥界面
	/// </summary>
	public GUIType CurOpenType
	{
		get { return curOpenType; }
	}

	public UIMng(Transform _root)
	{
		uiRoot = _root;
	}

	public static Type GetSubWndClass(SubGUIType _subType)
	{
		// Returns null for a sub type that is missing from subWndClass.
		return ClassOf(subWndClass, _subType);
	}

	static Type ClassOf<K>(Dictionary<K, string> _map, K _key)
	{
		string name;
		// Looks the class up by its simple name in the assembly that defines UIMng. A class in
		// another assembly, or one inside a namespace, resolves to null.
		return _map.TryGetValue(_key, out name) ? typeof(UIMng).Assembly.GetType(name) : null;
	}

	/// <summary>
	/// 由预制体生成一个隐藏的界面对象挂在 _parent 下，返回其组件
	/// </summary>
	static Component Spawn(Type _class, Transform _parent)
	{
		GameObject go = UnityEngine.Object.Instantiate(exResources.GetPrefab(_class));
		go.name = _class.Name;
		// The clone is created inactive, so the window stays hidden until something opens it.
		go.SetActive(false);
		go.transform.parent = _parent;
		// Returns the clone's component of exactly the looked-up class, so the caller can cast it
		// to GUIBase or SubWnd.
		return go.GetComponent(_class);
	}

	/// <summary>
	/// 所有已生成且打开的界面
	/// </summary>
	public List<GUIBase> GetOpenGuis()
	{
		List<GUIBase> list = new List<GUIBase>();
		foreach (GUIBase gui in guiDic.Values)
		{
			// Skips entries whose window is null or destroyed, and windows that are not open.
			if (gui != null && gui.IsOpen) list.Add(gui);
		}
		return list;
	}

	/// <summary>
	/// 关闭所有互斥界面，回到主界面
	/// </summary>
	public void SwitchToUI()
	{
		// Passing NONE releases every exclusive window and sets the current type to NONE.
		SwitchToUI(GUIType.NONE, SubGUIType.NONE, GUIType.NONE);
	}

	public void SwitchToUI(GUIType _type)
	{
		SwitchToUI(_type, SubGUIType.NONE, GUIType.NONE);
	}

	public void SwitchToUI(GUIType _type, GUIType _backType)
	{
		SwitchToUI(_type, SubGUIType.NONE, _backType);
	}

	public void SwitchToUI(GUIType _type, SubGUIType _subType)
	{
		SwitchToUI(_type, _subType, GUIType.NONE);
	}

	public void SwitchToUI(GUIType _type, SubGUIType _subType, GUIType _backType)
	{
		// NONE creates nothing. Any other type is taken from the cache or spawned, and a type with
		// no class stops at the next line without closing anything.
		GUIBase gui = _type == GUIType.NONE ? null : GetOrCreate(_type);
		if (_type != GUIType.NONE && gui == null) return;
		// Other windows close only for NONE or an exclusive window. A non-exclusive window opens
		// on top without touching the other windows or curOpenType.
		if (gui == null || gui.mutualExclusion)
		{
			// Iterates over a copy of the keys because Release removes entries from guiDic during
			// the loop.
			foreach (GUIType other in new List<GUIType>(guiDic.Keys))
			{
				GUIBase wnd = guiDic[other];
				// 从某界面打开的界面（_backType 为它）与它并排显示，如背包旁的回收
				if (other == GUIType.RECHARGEREWARD && rechargeRewardPages.Contains(_type)) continue;
				// Keeps the target, its back window and all non-exclusive windows, and releases
				// every other exclusive window without going back. For example, opening RECYCLE
				// with back target BACKPACK keeps BACKPACK open.
				if (other != _type && other != _backType && wnd != null && wnd.mutualExclusion) Release(other, false);
			}
			// Recorded before the null check below, so SwitchToUI with NONE also leaves
			// curOpenType as NONE.
			curOpenType = _type;
		}
		if (gui == null) return;
		// The back target is overwritten on each open, so the latest caller decides where a
		// release returns to.
		backTypeDic[_type] = _backType;
		gui.OpenUI(_subType);
	}

	/// <summary>
	/// 打开某个三级界面所属的界面并切到该三级界面
	/// </summary>
	public void SwitchToSubUI(GUIType _subType, GUIType _backType)
	{
		// The GUIType number is read as a SubGUIType with the same value, so the two enums must
		// share values for these entries. The config then names the window that owns that sub
		// type.
		SubGUIType sub = (SubGUIType)(int)_subType;
		SwitchToUI(ConfigMng.Instance.GetSubGUITypeBelong(sub), sub, _backType);
	}

	/// <summary>
	/// 生成界面（同步），_open 为真时打开它但不关闭其他界面（不传时也打开：调用处如战场结算只写 GenGUI(type) 即要显示）
	/// </summary>
	public void GenGUI(GUIType _type, bool _open = true, SubGUIType _subType = SubGUIType.NONE, GUIType _backType = GUIType.NONE, Action<GUIBase> _callBack = null)
	{
		// Reuses a cached window or spawns it. A type with no class returns here without calling
		// _callBack.
		GUIBase gui = GetOrCreate(_type);
		if (gui == null) return;
		if (_open)
		{
			// Records the back target the same way SwitchToUI does, but closes no exclusive
			// windows and leaves curOpenType unchanged.
			backTypeDic[_type] = _backType;
			gui.OpenUI(_subType);
		}
		// _callBack receives the window even when _open is false, so a caller can set it up
		// without showing it.
		if (_callBack != null) _callBack(gui);
	}

	/// <summary>
	/// 关闭并销毁界面；若打开时指定了返回界面则切回去
	/// </summary>
	public void ReleaseGUI(GUIType _type)
	{
		// A public release always asks to go back; Release can still cancel that for non-exclusive
		// pop-ups.
		Release(_type, true);
	}

	protected void Release(GUIType _type, bool _goBack)
	{
		GUIBase gui;
		// Types that are unknown or already released are ignored.
		if (!guiDic.TryGetValue(_type, out gui)) return;
		GUIType back;
		// 非互斥的弹出界面关在仍开着的返回界面之上：留在原处，不再切换（否则会关掉其上的其他互斥界面）
		if (gui != null && !gui.mutualExclusion && backTypeDic.TryGetValue(_type, out back) && guiDic.ContainsKey(back)) _goBack = false;
		// The entry is removed before CloseUI runs, so a nested Release of the same type stops at
		// the lookup above.
		guiDic.Remove(_type);
		if (gui != null)
		{
			gui.CloseUI();
			// The GameObject is destroyed, so the next open spawns a fresh window from the prefab.
			UnityEngine.Object.Destroy(gui.gameObject);
		}
		// Clears the current type only when it is the one being released.
		if (curOpenType == _type) curOpenType = GUIType.NONE;
		// Switching back goes through SwitchToUI, which may close other exclusive windows; this
		// type's back entry is removed only after that.
		if (_goBack && backTypeDic.TryGetValue(_type, out back) && back != GUIType.NONE) SwitchToUI(back);
		backTypeDic.Remove(_type);
	}

	public T GetGui<T>(string _name = "") where T : GUIBase
	{
		foreach (GUIBase gui in guiDic.Values)
		{
			// Returns the first cached window of type T whose object name matches, or any T when
			// _name is empty. Spawn names objects after their class, so two types that share a
			// class, such as LOGINREDRECHARGE and GROWRECHARGE, both match, and the one found
			// first in guiDic wins.
			T wnd = gui as T;
			if (wnd != null && (string.IsNullOrEmpty(_name) || wnd.name == _name)) return wnd;
		}
		return null;
	}

	protected GUIBase GetOrCreate(GUIType _type)
	{
		GUIBase gui;
		// A null or destroyed entry is not returned; a new window is spawned in its place.
		if (guiDic.TryGetValue(_type, out gui) && gui != null) return gui;
		Type t = ClassOf(guiClass, _type);
		// 公会副本（raid 表的场景）里的击杀结算是公会的结算界面，它关闭时同样释放 WILDBOSSWIN
		if (_type == GUIType.WILDBOSSWIN && GameCenter.curGameStage != null && ConfigMng.Instance.GetRaidRefByDungeonID(GameCenter.curGameStage.SceneID) != null) t = typeof(GuildKillBossRewardWnd);
		if (t == null)
		{
			// A type missing from guiClass is logged and gives null, so callers stop without
			// opening anything.
			Debug.LogError("界面 " + _type + " 没有对应的界面类");
			return null;
		}
		gui = Spawn(t, uiRoot) as GUIBase;
		// Records the requested type on the window, because one class can serve several types,
		// such as GmRankWnd for both CHARGERANKWND and CONSUMERANKWND.
		gui.type = _type;
		// Cached under the requested type even when the class was overridden above, so release by
		// that type finds it.
		guiDic[_type] = gui;
		return gui;
	}

	/// <summary>
	/// 生成子界面挂在 _parent 下
	/// </summary>
	public SubWnd CreateSubWnd(SubGUIType _subType, Transform _parent)
	{
		Type t = GetSubWndClass(_subType);
		// An unmapped sub type returns null. Sub-windows are not stored in guiDic, so Release and
		// GetGui do not manage them.
		if (t == null) return null;
		return Spawn(t, _parent) as SubWnd;
	}
}
