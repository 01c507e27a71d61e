/*
 * Supplies game resources without asset files: a GUI path maps to a component class whose prefab
 * is assembled in code by reflection, textures come back as new named Texture objects, and other
 * types are read as text from persistentDataPath. GetPrefab builds each prefab once under an
 * inactive root; Fill walks serialized fields and calls Build to create child objects, which may
 * Fill again down to maxDepth. The static tables keyed by "Class.field" adjust that walk with
 * counts, parents, groups, hidden objects, values and click wiring. Extras are added before Fill,
 * and values and click buttons after it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// 资源加载。界面与列表项的预制体按组件类生成：对象以类名命名并挂该组件，每个序列化的 Unity 对象字段
/// 生成一个以字段命名的子对象（GameObject 字段带 BoxCollider），字段在 Awake 之前连好；贴图等美术资源为空白占位
/// </summary>
public static class exResources
{
	/// <summary>
	/// 代码按路径加载的预制体 → 其组件类名
	/// </summary>
	static readonly Dictionary<string, string> guiPathClass = new Dictionary<string, string>()
	{
		{ "Login/Single_server", "ServerChoiceItem" },
		{ "Login/Single_page", "ServerPageItem" },
		{ "RankLadder/Single_union", "RankingSingle" }, { "Society/Single_sociality(t)", "GuildMemberItem" }, { "Society/Single_applier", "GuildNewMemberItem" }, { "Society/Single_loot", "GuildSpoilsItem" },
		{ "Friend_pane/Single_Blacklist", "BlackListSingle" }, { "Friend_pane/Single_friend", "MyFriendItem" }, { "Friend_pane/Single_AddFriend", "MyFriendSingle" }, { "Friend_pane/Single_Enemy", "MyFriendSingle" }, { "Friend_pane/Single_historyBar", "HistorySingle" },
		{ "Item/Single_item", "ItemUI" },
		{ "Abyss/Single_abyss", "AbyssEvery" },
		{ "Hero_infors/UIset_New", "PropUI" },
		{ "Fitting_room/Single_Suit", "SuitItem" },
		{ "Hero_infors/propAssets_New", "PropUpUI" }, { "Relic/Single_shuxing", "NSwordPropItem" }, { "Soldier/Single_card", "EntourageUI" },
		{ "Mercenary/Single_eSkillbar", "EntourageSkillBtn" }, { "Mercenary/Single_gayme", "EntourageLinkItem" }, { "Mercenary/Single_headShot", "NewEntourageItem" },
		{ "Mount/Single_gear", "MountEqItem" }, { "Mount/Single_transmogrify", "MountChangeItem" },
		{ "Pet_wnd/Shadow", "CollectItem" },
		{ "Title/Single_titlebar_1", "TitleSingle" },
		{ "Skill_Wnd/Single_talentBar", "MasterySingle" },
		{ "Skill_Wnd/Single_sealbox", "RuneUI" },
		{ "Artifact/kits", "Artifact" }, { "Artifact/class", "ArtifactClassify" },
		{ "Fitting_room/Single_Fation", "FashionItem" },
		{ "Hero_infors/Single_titlebar", "CosmeticItem" },
		{ "Hero_expedition/Single_expedition", "HeroSingleTask" }, { "Boxing_club/Single_firstreward", "BoxingClubFRwardSingle" },
		{ "BattleField/Single_Battlefield", "BattleItemUI" }, { "WildBoss/Single_Wildboss", "WildBossUI" }, { "Mission_pane/Single_Privacyboss", "PrivateBossItem" },
		{ "Dungeon/Single_Dungen", "DungeonSingle" }, { "Dungeon/dungenReadyMate", "DGMatchPlayerUI" },
		{ "Force/Single_bill(c)", "NormalMallItem" },
		{ "mainUI/TeamInstance", "TeamMemberListSingle" }, { "mainUI/TaskInstance", "TaskListSingle" }, { "mainUI/SearchInstance", "AdventureSingleUI" },
		{ "Scene_map/Single_channel", "ChangeLineUI" }, { "Scene_map/Single_sceneObj", "LargeMapRightUI" }, { "Force/Single_forceBar", "CampCongressItem" }, { "Force/Single_Rankbar", "MilitarySingle" },
		{ "FortGameplay/Single_fhire", "CountryEnItem" }, { "FortGameplay/Single_frecord", "CountryRecordItem" }, { "FortGameplay/Single_fbonus", "CountryWelfareItem" },
	};
	/// <summary>
	/// 预制体里嵌套的公共部件（界面类名 → 部件类，各为以类名命名的子对象，界面类的部件随界面打开关闭）：全屏背景（关闭回到 InventoryUtility 记下的界面）、货币体力栏、头像栏的低血量警示
	/// </summary>
	static readonly Dictionary<string, Type[]> nestedParts = new Dictionary<string, Type[]>()
	{
		{ "VipRechargeMainWnd", new Type[] { typeof(BackgruandWnd), typeof(CommonWnd) } },
		{ "DungeonWnd", new Type[] { typeof(BackgruandWnd), typeof(CommonWnd) } },
		{ "CharacterWnd", new Type[] { typeof(HpWarning) } },
	};
	/// <summary>
	/// 数组与列表字段生成的元素个数（类名.字段名），未列出的按 defaultArrayCount
	/// </summary>
	static readonly Dictionary<string, int> arrayCount = new Dictionary<string, int>()
	{
		{ "WorldMapWnd.mapSpots", 3 },
		{ "ChapterDungenWnd.chapter", 5 }, { "BoxingClubWnd.levelObjs", 5 }, { "HeroExpeditionMainWnd.toggles", 2 },
		{ "TaskTeamWnd.taskList", 0 }, { "TaskTeamWnd.teamMemberList", 0 }, { "TaskTeamWnd.toggles", 2 },
		{ "TaskMainWnd.rows", 0 },
		{ "MasterySingle.masteryDateSingle", 3 },
		{ "PropertyWnd.equipItems", 9 }, { "OpcEquipWnd.equipItems", 9 }, { "RecycleSubWnd.items", 10 },
		{ "MountWnd.toggles", 3 },
		{ "FittingRoomWnd.changeBtn", 2 },
	};
	/// <summary>
	/// 预制体上除组件类外还要挂的组件（"类名" 为根对象，"类名.字段名" 为该字段的子对象）
	/// </summary>
	static readonly Dictionary<string, Type[]> extraComponents = new Dictionary<string, Type[]>()
	{
		{ "ServerPageItem", new Type[] { typeof(UIToggle) } },
		{ "ItemUI", new Type[] { typeof(BoxCollider) } },
		{ "MountEqItem.item", new Type[] { typeof(BoxCollider) } },
		{ "EntourageSkillBtn.effect", new Type[] { typeof(UISortBehavior) } },
		{ "PetGrowWnd.exOne", new Type[] { typeof(UISpriteEx) } }, { "PetGrowWnd.exTwo", new Type[] { typeof(UISpriteEx) } }, { "PetGrowWnd.exThree", new Type[] { typeof(UISpriteEx) } },
		{ "BoxingClubWnd.resetBtn", new Type[] { typeof(UIButton) } }, { "BoxingClubWnd.sweepBtn", new Type[] { typeof(UIButton) } },
		{ "BoxingClubWnd.levelObjs", new Type[] { typeof(BoxingClubLevel) } }, { "BattleItemUI.grayFatherObj", new Type[] { typeof(SetGray) } },
		{ "BuffGroup.parentGird", new Type[] { typeof(UIGrid) } },
		{ "ChapterDungenWnd.rewardGo", new Type[] { typeof(DungenRewardItem) } },
		{ "TitleSingle", new Type[] { typeof(UIToggle) } },
		{ "RuneUI", new Type[] { typeof(UIToggle), typeof(BoxCollider) } },
		{ "CreateCharWnd.createManBtn", new Type[] { typeof(UIToggle) } },
		{ "RankingWnd.unionWnd", new Type[] { typeof(RankingUnionWnd) } },
		{ "MyFriendItem", new Type[] { typeof(MyFriendsLately) } },
		{ "CreateCharWnd.createWomanBtn", new Type[] { typeof(UIToggle) } },
		{ "CreateCharWnd.createOtherBtn", new Type[] { typeof(UIToggle) } },
		{ "CreateCharWnd.campRed", new Type[] { typeof(UIToggle) } },
		{ "CreateCharWnd.campBlue", new Type[] { typeof(UIToggle) } },
		{ "IWantShareIt.GetRewardBtn", new Type[] { typeof(UISpriteEx) } },
		{ "CampNewBaseWnd.militaryObj", new Type[] { typeof(CampMilitaryView) } },
		{ "TaskTeamWnd.taskBtn", new Type[] { typeof(UIInstanceCtrl) } }, { "TaskListSingle", new Type[] { typeof(UIInstanceCtrl) } },
		{ "MainFightWnd.bagBut", new Type[] { typeof(UIInstanceCtrl) } },
		{ "HeroRankSubWnd.timerLab", new Type[] { typeof(UILabel) } }, { "GuildRankSubWnd.timerLab", new Type[] { typeof(UILabel) } },
		{ "CharacterWnd.curPeakLv", new Type[] { typeof(UILabel) } },
		{ "MilitaryBaseWnd.des1", new Type[] { typeof(UILabel) } },
		{ "AchieveSingleUI.getBtn", new Type[] { typeof(UIInstanceCtrl) } },
		{ "ChargeGiftWnd.popups", new Type[] { typeof(TweenScale), typeof(TweenPosition) } }, { "ChargeGiftWnd.buttons", new Type[] { typeof(TweenPosition) } },
	};
	/// <summary>
	/// 指向预制体根对象自身的 GameObject 字段（"类名.字段名"），不另建子对象
	/// </summary>
	static readonly HashSet<string> rootFields = new HashSet<string>()
	{
		"SingleVip.vipObj",
		"BattleItemUI.battleObj", "DungeonSingle.dungeonObj", "WildBossUI.bossObj",
		"GuildNewDungeonUI.dungeonObj",
		"MyFriendItem.friendsObj", "MyFriendSingle.friendsObj", "BlackListSingle.blackListObj",
	};
	/// <summary>
	/// 列表模板或随父对象显隐的部件放在其父对象之下（"类名.字段名" → 同一组件的父对象字段名，或数组元素对象名如 rebornType0；都不是的另建以之命名、带 BoxCollider 的空父对象，如点击绑在父对象上的按钮图标）；"类名.方法名" 为该方法的按钮放在所给字段的对象下，如预制体中的层级
	/// </summary>
	static readonly Dictionary<string, string> fieldParents = new Dictionary<string, string>()
	{
		{ "BuffGroup.toBuffMother", "parentGird" },
		// 对话框的文字与按钮在对话框里，随它显隐
		{ "MessageWnd.dialogLab", "dialog" }, { "MessageWnd.okBtn", "dialog" }, { "MessageWnd.cancelBtn", "dialog" },
		{ "BuffGroup.buffParent", "buffGroup" }, { "BuffGroup.desUI", "buffGroup" },
		{ "RebornWnd.rebornCurMap", "rebornType0" }, { "RebornWnd.rebornToCity", "rebornType1" }, { "DungeonWnd.singleBtn", "intoObj" },
		{ "LoginWnd.pageFather", "choiceObj" }, { "LoginWnd.serverFather", "choiceObj" },
		{ "PropertyWnd.militaryIcon", "militaryObj" }, { "PropertyWnd.militaryNameLab", "militaryObj" }, { "PropertyWnd.militaryPropLab", "militaryObj" },
		{ "CountryBaseWnd.uiFather", "welfareObj" }, { "CountryBaseWnd.OwnerObj", "welfareObj" },
		{ "AbyssWnd.flyToBtn", "flyBtn" }, { "RankingWnd.myRankNum", "myRank" }, { "EntourageBriefWnd.CloseAddExpWnd", "addExpObj" },
	};
	/// <summary>
	/// 数组里的 UIToggle 为同一组页签（一次只勾一个），如预制体里设好的 group；"类名.*" 为该类所有 UIToggle 字段同组，"类名.字段 字段…" 为所列字段（UIToggle 或挂 UIToggle 的对象）同组
	/// </summary>
	static readonly HashSet<string> toggleGroups = new HashSet<string>()
	{
		"MountWnd.toggles", "NewEntourageWnd.toggleArray",
		"NewFriendMainWnd.toggles", "GuildMainWnd.toggles", "RankingWnd.*",
		"HeroExpeditionMainWnd.toggles",
		"StateWnd.toggles",
		"CampMainWnd.toggles", "CountryFightMainWnd.toggles",
		"RechargeRewardMainWnd.*",
		"AchievementWnd.toggles", "OpenServiceWnd.toggles",
		"MyFriendsWnd.*",
		"SevenTargetSubWnd.days",
		"CommonRewardWnd.toggles",
		"ChatWnd.channels",
		"GrowBookWnd.toggles",
		"CreateCharWnd.createManBtn createWomanBtn createOtherBtn", "CreateCharWnd.campRed campBlue",
		"StrengWnd.*", "RecycleWnd.*", "BackPackWnd.toggleAll toggleEquip toggleConsumables metirial toggleOther",
		"SkillUpgradesWnd.skillToggle masteryToggle vaillantToggle",
		"MilitaryMainWnd.toggles", "TaskTeamWnd.toggles",
	};
	/// <summary>
	/// 输入框的文字标签（"类名.字段名" → 预制体里的默认文字）：标签对象挂 UIInput，键入的内容即标签文字
	/// </summary>
	static readonly Dictionary<string, string> inputLabels = new Dictionary<string, string>()
	{
		{ "GuildWagesWnd.donateVal", "0" }, { "GuildDungeonCallWnd.gsLab", "0" }, { "GuildDungeonCallWnd.levLab", "0" },
	};
	/// <summary>
	/// 下拉框（"类名.字段名" → 显示选中项的标签字段名、选项，首个选项为默认），如预制体里 onChange 绑定的 UILabel.SetCurrentSelection
	/// </summary>
	static readonly Dictionary<string, string[]> popupLists = new Dictionary<string, string[]>()
	{
		{ "GuildDungeonCallWnd.propList", new string[] { "playerLab", "成员", "长老", "副会长", "会长" } },
	};
	/// <summary>
	/// 预制体里默认隐藏的子对象（"类名.字段名"），如只在有内容时才弹出的提示
	/// </summary>
	static readonly HashSet<string> startHidden = new HashSet<string>()
	{
		"MainFightWnd.itemTip",
		"BoxingClubWnd.BoxClubFirstWnd",
		"DuringDigTreatureWnd.slider",
		"EquipImpRewardWnd.prefab",
		"HeroAwakeWnd.prefab",
		"CommonRewardWnd.rewardItem", "CommonRewardWnd.checkItem",
		"SevenTargetSubWnd.item", "CommonRewardWnd.sevenItem",
		"CampNewBaseWnd.militaryObj", "CampMilitaryView.militaryItem", "TreatmentItem.CoolingMask", "TreatmentItem.TimeLable",
		"EquipmentTooltipWnd.obtainBox", "ObtainTipBox.obtainSingle",
		"MainFightWnd.friendHistory",
		"PasswordRedBagWnd.item", "GuildeInvitedWnd.item", "GrowBookWnd.bookItem", "GrowBookWnd.activityItem",
		"HeroTaskWnd.taskItem", "HeroTaskWnd.headItem", "CountryTaskWnd.taskItem",
		"BuffGroup.buffGroup", "BuffGroup.instanceBuff", "BuffGroup.desUI", "LoginWnd.choiceObj", "PropertyWnd.startTip", "PropertyWnd.suitTip", "PropertyWnd.achieveShowTip", "CountryBaseWnd.welfareObj",
	};
	/// <summary>
	/// UIToggle 数组字段（"类名.字段名"）的首个元素开始时勾上（预制体里的 startsActive），打开界面即显示第一页
	/// </summary>
	static readonly HashSet<string> firstToggleOn = new HashSet<string>()
	{
		"GuildMainWnd.toggles",
		"AchievementWnd.toggles", "OpenServiceWnd.toggles",
	};
	/// <summary>
	/// 超出 maxDepth（或为 NGUI 控件）仍要生成其字段的子对象（"类名.字段名"）
	/// </summary>
	static readonly HashSet<string> alwaysFill = new HashSet<string>()
	{
		"StarUp.EquipmentStarPro", "PowerPot.powePotUIArray",
	};
	/// <summary>
	/// 预制体里设好的枚举等取值（"类名.字段名"为根组件，"类名.字段名.字段名"为该字段生成的子组件；字段也可在同一对象另挂的组件上，如新手引导控件编号 UIInstanceCtrl.instanceID）
	/// </summary>
	static readonly Dictionary<string, object> fieldValues = new Dictionary<string, object>()
	{
		{ "GsRewardWnd.rewardType", RewardSystemType.Gs }, { "GsRewardWnd.prefab.type", RewardSystemType.Gs },
		{ "LevelRankSubWnd.prefab.type", OpenServiceType.Level }, { "HeroRankSubWnd.prefab.type", OpenServiceType.Hero },
		{ "GsRankSubWnd.prefab.type", OpenServiceType.Gs }, { "WarfareRankSubWnd.prefab.type", OpenServiceType.Warfare },
		{ "EquipImpRewardWnd.rewardType", RewardSystemType.EquipImp }, { "EquipImpRewardWnd.prefab.type", RewardSystemType.EquipImp },
		{ "HeroAwakeWnd.rewardType", RewardSystemType.HeroAwake }, { "HeroAwakeWnd.prefab.type", RewardSystemType.HeroAwake },
		{ "RandomChestWnd.diamondTenChest.randomChestType", RandomChestType.DiamondTenSelect }, { "RandomChestWnd.runeChest.randomChestType", RandomChestType.Rune },
		{ "CountryFightMainWnd.InitSubGUIType", SubGUIType.COUNTRYFIGHTBASE },
		{ "TitleSingle.group", "TitleSingle".GetHashCode() | 1 },
		{ "TaskTeamWnd.taskBtn.instanceID", 1 }, { "TaskListSingle.instanceID", 113002 }, { "MainFightWnd.bagBut.instanceID", 110002 },
	};
	/// <summary>
	/// 检视器里绑在某字段对象上的带 GameObject 参数的方法（"类名.字段名" → 方法名），点击该对象即调用；→ 字段名的，点击显示该字段的对象（按钮打开的面板）
	/// </summary>
	static readonly Dictionary<string, string> fieldClicks = new Dictionary<string, string>()
	{
		{ "DuringDigTreatureWnd.digObj", "Dig" },
		{ "MainFightWnd.dart", "Dart" },
		{ "CommonWnd.GoldCount", "OpenDimaondBuyGoldWnd" },
		{ "CampNewBaseWnd.militaryNameLab", "CheckMilitary" }, { "CampMilitaryView.closeBtn", "CloseThisObj" },
		{ "BoxingClubWnd.firstPassBtn", "BoxClubFirstWnd" },
		{ "CountryBaseWnd.welfareBtn", "CheckWelfare" }, { "CountryBaseWnd.flyBtn", "FlyToScene" }, { "CountryBaseWnd.goToSceneBtn", "WalkToScene" }, { "CountryBaseWnd.fightBtn", "WalkToScene" },
	};
	/// <summary>
	/// 检视器里绑定、名字不以 Click 开头的无参方法（"类名.方法名"）：同 Click* 各得一个同名子按钮
	/// </summary>
	static readonly HashSet<string> clickMethods = new HashSet<string>()
	{
		"PropertyWnd.ShowMilitary", "PropertyWnd.CloseMilitary", "PropertyWnd.ShowStarTip", "CountryBaseWnd.CloseWelfare", "EntourageBriefWnd.CloseAddExpWnd",
	};
	/// <summary>
	/// 预制体里改过名的子对象（"类名.字段名"，数组元素带序号 → 对象名），代码按对象名分辨
	/// </summary>
	static readonly Dictionary<string, string> objectNames = new Dictionary<string, string>()
	{
		{ "FittingRoomWnd.changeBtn0", "Toggle" },
	};
	/// <summary>
	/// 数组元素（"类名.字段名"带序号 → 同类此前生成的 GameObject 字段名）就是该字段的对象，如页签本身即打开按钮
	/// </summary>
	static readonly Dictionary<string, string> elementObjects = new Dictionary<string, string>()
	{
		{ "TaskTeamWnd.toggles0", "taskBtn" }, { "TaskTeamWnd.toggles1", "teamBtn" },
	};
	/// <summary>
	/// Element count for arrays and lists with no arrayCount entry; arrays that already hold
	/// elements from a field initializer keep their own length instead.
	/// </summary>
	const int defaultArrayCount = 4;
	/// <summary>
	/// Build fills a created component's fields only while its depth is below 2, so the root (Fill
	/// depth 0), its children (1) and grandchildren (2) are wired, while the objects made for
	/// grandchildren's fields are created but left unfilled.
	/// </summary>
	const int maxDepth = 2;
	/// <summary>
	/// Class names that mark a type as NGUI when found anywhere in its base chain; they are matched
	/// by name, not by Type, so any class with one of these names counts.
	/// </summary>
	static readonly HashSet<string> nguiRoots = new HashSet<string>() { "UIEventListener", "UICamera", "UIWidgetContainer", "UIButtonScale", "UIInput", "UIScrollView", "SpringPanel", "UICenterOnChild", "UITweener", "UIPlayTween", "UIPlayAnimation", "UIRect", "UIAtlas" };
	/// <summary>
	/// Cache of built prefabs per component type; an entry whose GameObject was destroyed fails the
	/// Unity null check in GetPrefab and is rebuilt.
	/// </summary>
	static readonly Dictionary<Type, GameObject> prefabs = new Dictionary<Type, GameObject>();
	/// <summary>
	/// Inactive parent of every cached prefab; while it stays inactive, components under it don't
	/// run Awake until a caller Instantiates a copy.
	/// </summary>
	static GameObject prefabRoot;

	public static UnityEngine.Object GetResource(ResourceType _type, string _path)
	{
		switch (_type)
		{
			case ResourceType.GUI:
				string className;
				// Assembly.GetType needs the full type name, so a mapped class name resolves only
				// for types in this assembly without a namespace; an unmapped path or unresolved
				// name logs an error and returns null.
				Type t = guiPathClass.TryGetValue(_path, out className) ? typeof(exResources).Assembly.GetType(className) : null;
				if (t == null)
				{
					Debug.LogError("找不到界面资源 " + _path);
					return null;
				}
				// The shared prefab itself is returned, not a copy, so later changes to it carry
				// into every copy Instantiated afterward.
				return GetPrefab(t);
			case ResourceType.TEXTURE:
				// Returns a new empty Texture named after the path on every call; nothing is
				// loaded or cached.
				return new Texture() { name = _path };
			default:
				// E.g. path config/item reads config/item.txt under persistentDataPath; a missing
				// file returns null rather than throwing.
				string file = Path.Combine(Application.persistentDataPath, _path + ".txt");
				if (!File.Exists(file)) return null;
				return new TextAsset(File.ReadAllText(file)) { name = _path };
		}
	}

	/// <summary>
	/// 宠物模型：没有美术资源，生成一个以资源名命名的空白占位对象并立即回调（同步完成，所以无从取消）
	/// </summary>
	public static AssetMng.DownloadID GetPet(string _assetName, Action<GameObject, EResult> _callback)
	{
		// The returned id only holds the computed url; the callback has already run before the
		// caller receives it.
		AssetMng.DownloadID id = new AssetMng.DownloadID() { url = AssetMng.GetPathWithExtension(_assetName, AssetPathType.PersistentDataPath) };
		// The model is created in the scene, outside prefabRoot, so it is active at once, and each
		// call creates a new object even for the same name.
		GameObject model = new GameObject(_assetName);
		if (_callback != null) _callback(model, EResult.Success);
		return id;
	}

	/// <summary>
	/// 取某组件类的预制体（放在未激活的根下，所以不会 Awake），调用方 Instantiate 后使用
	/// </summary>
	public static GameObject GetPrefab(Type _component)
	{
		GameObject go;
		if (prefabs.TryGetValue(_component, out go) && go != null) return go;
		if (prefabRoot == null)
		{
			// If the root was destroyed, its cached children went with it, so they also fail the
			// cache check and are rebuilt under the new root.
			prefabRoot = new GameObject("Prefabs");
			prefabRoot.SetActive(false);
		}
		// The root object takes the class name, e.g. typeof(ItemUI) gives an object named ItemUI.
		go = new GameObject(_component.Name);
		go.transform.parent = prefabRoot.transform;
		Component comp = go.AddComponent(_component);
		// Extras go on before Fill so that components listed for the root, such as UIInstanceCtrl
		// on TaskListSingle, exist when the copy step looks for other scripts and when SetValues
		// looks for a field's owner.
		AddExtra(go, _component.Name);
		// Depth 0 means the root's own fields are always filled, whatever maxDepth is and whether
		// or not the type counts as NGUI.
		Fill(comp, 0);
		// 根上另挂的本项目组件与组件类共用同名字段的子对象（如同一预制体上的两个脚本）
		foreach (MonoBehaviour part in go.GetComponents<MonoBehaviour>())
			if (part != comp && part.GetType().Assembly == typeof(exResources).Assembly && !IsNgui(part.GetType()))
				foreach (FieldInfo f in part.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					// Only public fields with the same name and exact type are matched; e.g. if
					// both scripts declare a public UILabel nameLab, the extra script gets the
					// same label object. Extra root scripts are not filled themselves and receive
					// only what the main component already has.
					FieldInfo same = _component.GetField(f.Name);
					if (same != null && same.FieldType == f.FieldType) f.SetValue(part, same.GetValue(comp));
				}
		Type[] parts;
		// Nested parts are built at depth 0 under the prefab and keyed by their bare class name,
		// so their fields, click buttons and values are handled like a root's; their fieldClicks
		// relays are wired here because the AddFieldClicks call below covers only the main
		// component.
		if (nestedParts.TryGetValue(_component.Name, out parts)) foreach (Type part in parts) AddFieldClicks((Component)Build(part, part.Name, go.transform, 0, part.Name));
		// Values are set after Fill and the copy step, so a fieldValues entry wins over anything
		// those wrote to the same field.
		SetValues(comp, _component.Name);
		// Click buttons come last so that the Find(m.Name) check in AddClickButtons sees every
		// child built by Fill and by the nested parts.
		AddClickButtons(comp);
		AddFieldClicks(comp);
		prefabs[_component] = go;
		return go;
	}

	/// <summary>
	/// Populates serialized Unity-object fields of _comp level by level, from its concrete class up
	/// through base classes while they belong to this assembly. At each level the fields come
	/// first, then fieldParents moves objects, then popupLists are wired, so both ends of a move
	/// exist once that level's fields are built. Keys use the declaring class name, so a field
	/// inherited from a base class is looked up as "Base.field", except for arrayCount, which Count
	/// and the array branch look up under the concrete class name.
	/// </summary>
	static void Fill(Component _comp, int _depth)
	{
		for (Type t = _comp.GetType(); t != null && t.Assembly == typeof(exResources).Assembly; t = t.BaseType)
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				// Skips [NonSerialized] fields and non-public fields without [SerializeField],
				// matching the fields Unity serializes.
				if (f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true))) continue;
				Type ft = f.FieldType;
				string key = t.Name + "." + f.Name;
				if (ft.IsArray && Buildable(ft.GetElementType()))
				{
					Array arr = f.GetValue(_comp) as Array;
					// A non-empty initialized array keeps its length unless arrayCount lists the
					// field; e.g. WarfareRankSubWnd.prefab starts as new OpenServiceItemUI[3] and
					// so gets three rows, while PropertyWnd.equipItems gets 9.
					if (arr == null || arr.Length == 0 || arrayCount.ContainsKey(_comp.GetType().Name + "." + f.Name)) arr = Array.CreateInstance(ft.GetElementType(), Count(_comp, f));
					for (int i = 0; i < arr.Length; i++)
					{
						string same;
						// An elementObjects entry such as TaskTeamWnd.toggles0 → taskBtn reuses
						// that field's GameObject, which must already have been built earlier in
						// this loop; if it is still null, the element is built normally.
						GameObject own = elementObjects.TryGetValue(key + i, out same) ? t.GetField(same).GetValue(_comp) as GameObject : null;
						// A reused object gets the element component only if it lacks one; new
						// elements are named field plus index, e.g. toggles0 and toggles1, and all
						// share the array's key for extras, hiding and values.
						arr.SetValue(own != null ? own.GetComponent(ft.GetElementType()) ?? own.AddComponent(ft.GetElementType()) : Build(ft.GetElementType(), f.Name + i, _comp.transform, _depth, key), i);
					}
					if (toggleGroups.Contains(key))
						foreach (object o in arr) ((UIToggle)o).group = key.GetHashCode() | 1;
					if (firstToggleOn.Contains(key) && arr.Length > 0) ((UIToggle)arr.GetValue(0)).startsActive = true;
					// The array is written back even when it is the field's own array, because a
					// newly created array exists only in the local variable until here.
					f.SetValue(_comp, arr);
				}
				else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && Buildable(ft.GetGenericArguments()[0]))
				{
					// Lists are always rebuilt from Count, ignoring any initializer; a count of 0,
					// as for TaskTeamWnd.taskList, leaves an empty list.
					IList list = (IList)Activator.CreateInstance(ft);
					int n = Count(_comp, f);
					for (int i = 0; i < n; i++)
						list.Add(Build(ft.GetGenericArguments()[0], f.Name + i, _comp.transform, _depth, key));
					f.SetValue(_comp, list);
				}
				else if (ft == typeof(GameObject) && rootFields.Contains(key))
				{
					f.SetValue(_comp, _comp.gameObject);
				}
				else if (Buildable(ft) && f.GetValue(_comp) as UnityEngine.Object == null)
				{
					// Only empty fields are built, so a field that already references an object is
					// left as it is.
					f.SetValue(_comp, Build(ft, f.Name, _comp.transform, _depth, key));
					// The toggle may be the field itself or a UIToggle added to the field's
					// GameObject through extraComponents, as for CreateCharWnd.createManBtn.
					UIToggle tog = f.GetValue(_comp) as UIToggle ?? (f.GetValue(_comp) is GameObject ? ((GameObject)f.GetValue(_comp)).GetComponent<UIToggle>() : null);
					foreach (string g in toggleGroups)
						if (tog != null && g.StartsWith(t.Name + ".") && (g.EndsWith(".*") || Array.IndexOf(g.Substring(t.Name.Length + 1).Split(' '), f.Name) >= 0)) tog.group = g.GetHashCode() | 1;
				}
			}
			foreach (KeyValuePair<string, string> pair in fieldParents)
			{
				// t.GetField finds only public fields, so an entry naming a non-public field is
				// passed over by the null check.
				FieldInfo childField = pair.Key.StartsWith(t.Name + ".") ? t.GetField(pair.Key.Substring(t.Name.Length + 1)) : null;
				if (childField == null) continue;
				Transform child = TransformOf(childField.GetValue(_comp));
				// The target is the named field's object when the class has a public field of that
				// name, otherwise a direct child with that name, such as the array element
				// rebornType0.
				Transform to = TransformOf(t.GetField(pair.Value) != null ? t.GetField(pair.Value).GetValue(_comp) : _comp.transform.Find(pair.Value));
				// With neither, a new parent with a BoxCollider and named after the target is made
				// under the component; later entries with the same target then find it through
				// Find and share it.
				if (child != null && to == null) { to = new GameObject(pair.Value).AddComponent<BoxCollider>().transform; to.parent = _comp.transform; }
				if (child != null && to != null) child.parent = to;
			}
			foreach (KeyValuePair<string, string[]> pair in popupLists)
			{
				if (!pair.Key.StartsWith(t.Name + ".")) continue;
				// Both the popup and its label must be public fields of this class; the options
				// after the label name become the popup items in order.
				UIPopupList popup = (UIPopupList)t.GetField(pair.Key.Substring(t.Name.Length + 1)).GetValue(_comp);
				UILabel label = (UILabel)t.GetField(pair.Value[0]).GetValue(_comp);
				for (int i = 1; i < pair.Value.Length; i++) popup.items.Add(pair.Value[i]);
				EventDelegate.Add(popup.onChange, new EventDelegate(label.SetCurrentSelection));
				// onChange is hooked before value is set, so assigning the first option, e.g. 成员,
				// can reach the label through SetCurrentSelection.
				popup.value = pair.Value[1];
			}
		}
	}

	/// <summary>
	/// 界面及其嵌套部件上以检视器绑定的按钮：组件类自己声明的无参公有方法 Click*/OnClick*（及 clickMethods 所列）各得一个同名子按钮，点击调用该方法；
	/// 类自己的代码已把它作委托绑上（如 UIEventListener.Get(useTitle.gameObject).onClick = OnClickUse）的不另建
	/// </summary>
	static void AddClickButtons(Component _comp)
	{
		// DeclaredOnly limits this to methods the concrete class itself declares, so Click methods
		// inherited from a base class get no button.
		foreach (MethodInfo m in _comp.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
		{
			if (!(m.Name.StartsWith("Click") || m.Name.StartsWith("OnClick") || clickMethods.Contains(_comp.GetType().Name + "." + m.Name)) || m.ReturnType != typeof(void)) continue;
			ParameterInfo[] ps = m.GetParameters();
			bool withObject = ps.Length == 1 && ps[0].ParameterType == typeof(GameObject);
			// Methods with parameters are skipped unless the only parameter is a GameObject; those
			// are routed through a ClickRelay instead of a direct delegate.
			if (ps.Length != 0 && !withObject) continue;
			// A same-named direct child means the button already exists, which also keeps repeated
			// calls from adding duplicates; methods the class binds itself are skipped too.
			if (_comp.transform.Find(m.Name) != null || BoundInCode(_comp.GetType(), m)) continue;
			GameObject go = new GameObject(m.Name);
			string under;
			// A fieldParents entry "Class.Method" places the button under that field's object,
			// e.g. EntourageBriefWnd.CloseAddExpWnd goes under addExpObj; otherwise it sits
			// directly under the component.
			go.transform.parent = fieldParents.TryGetValue(_comp.GetType().Name + "." + m.Name, out under) ? TransformOf(_comp.GetType().GetField(under).GetValue(_comp)) : _comp.transform;
			go.AddComponent<BoxCollider>();
			if (withObject)
			{
				AddRelay(go, (MonoBehaviour)_comp, m.Name);
				continue;
			}
			// The zero-argument method becomes an EventDelegate.Callback bound to _comp and is
			// added to the new UIButton's onClick.
			EventDelegate.Add(go.AddComponent<UIButton>().onClick, new EventDelegate((EventDelegate.Callback)Delegate.CreateDelegate(typeof(EventDelegate.Callback), _comp, m)));
		}
	}

	/// <summary>
	/// _type 自己声明的方法体里是否取了 _m 作委托（IL 的 ldftn / ldvirtftn 指向它）
	/// </summary>
	static bool BoundInCode(Type _type, MethodInfo _m)
	{
		// Every method the type declares is scanned, static or instance and of any visibility; a
		// method without a body yields an empty array and matches nothing.
		foreach (MethodInfo own in _type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
		{
			byte[] il = own.GetMethodBody() != null ? own.GetMethodBody().GetILAsByteArray() : new byte[0];
			// i + 6 <= il.Length keeps the two opcode bytes and the four-byte token inside the
			// array; the token is read with BitConverter and compared with the method's metadata
			// token.
			for (int i = 0; i + 6 <= il.Length; i++)
				if (il[i] == 0xFE && (il[i + 1] == 0x06 || il[i + 1] == 0x07) && BitConverter.ToInt32(il, i + 2) == _m.MetadataToken) return true;
		}
		return false;
	}

	static void AddFieldClicks(Component _comp)
	{
		// The trailing dot keeps CommonWnd entries from also matching a class whose name only
		// starts with CommonWnd.
		string cls = _comp.GetType().Name + ".";
		foreach (KeyValuePair<string, string> pair in fieldClicks)
		{
			if (!pair.Key.StartsWith(cls)) continue;
			object field = _comp.GetType().GetField(pair.Key.Substring(cls.Length)).GetValue(_comp);
			// A GameObject field is used directly, and a component field uses its GameObject; the
			// field must be public for GetField to find it.
			AddRelay(field as GameObject ?? ((Component)field).gameObject, (MonoBehaviour)_comp, pair.Value);
		}
	}

	/// <summary>
	/// 按钮对象（没有 UIButton 的补上）点击时调用 _target 的 _method
	/// </summary>
	static void AddRelay(GameObject _go, MonoBehaviour _target, string _method)
	{
		ClickRelay relay = _go.AddComponent<ClickRelay>();
		relay.target = _target;
		relay.method = _method;
		// An existing UIButton is reused, so its onClick gains the relay alongside any delegates
		// already there.
		EventDelegate.Add((_go.GetComponent<UIButton>() ?? _go.AddComponent<UIButton>()).onClick, new EventDelegate(relay.Relay));
	}

	static Transform TransformOf(object _o)
	{
		// The as Component test uses Unity's null check, so null, destroyed components and
		// non-Unity values all give null.
		return _o is GameObject ? ((GameObject)_o).transform : (_o as Component) != null ? ((Component)_o).transform : null;
	}

	static int Count(Component _comp, FieldInfo _field)
	{
		int n;
		// Looks up the concrete class name, e.g. MountWnd.toggles gives 3 and an unlisted field
		// gives 4.
		return arrayCount.TryGetValue(_comp.GetType().Name + "." + _field.Name, out n) ? n : defaultArrayCount;
	}

	static bool Buildable(Type _type)
	{
		// Abstract types are excluded because they can't be added or created; plain Unity objects
		// also need a public parameterless constructor for Activator.CreateInstance in Build.
		return _type == typeof(GameObject) || (typeof(Component).IsAssignableFrom(_type) && !_type.IsAbstract)
			|| (typeof(UnityEngine.Object).IsAssignableFrom(_type) && !_type.IsAbstract && _type.GetConstructor(Type.EmptyTypes) != null);
	}

	static void AddExtra(GameObject _go, string _key)
	{
		Type[] extra;
		if (!extraComponents.TryGetValue(_key, out extra)) return;
		foreach (Type e in extra)
		{
			// A type already on the object is not added again, so listing one it already carries
			// doesn't duplicate it.
			if (_go.GetComponent(e) == null) _go.AddComponent(e);
		}
	}

	/// <summary>
	/// Creates the value for one field: a bare named asset for non-component types, otherwise a new
	/// child of _parent. _key is the "Class.field" key used by every table lookup for this object,
	/// and _depth is the depth of the component whose field is being built, which decides whether
	/// the new component's own fields are filled.
	/// </summary>
	static object Build(Type _type, string _name, Transform _parent, int _depth, string _key)
	{
		if (!typeof(Component).IsAssignableFrom(_type) && _type != typeof(GameObject))
		{
			UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(_type);
			asset.name = _name;
			return asset;
		}
		string rename;
		// Removing everything after the first dot keeps only "Class.", so key
		// FittingRoomWnd.changeBtn with name changeBtn0 looks up FittingRoomWnd.changeBtn0 and the
		// object is named Toggle; a nested-part key has no dot, IndexOf gives -1, and the lookup
		// uses _name alone.
		GameObject go = new GameObject(objectNames.TryGetValue(_key.Remove(_key.IndexOf('.') + 1) + _name, out rename) ? rename : _name);
		go.transform.parent = _parent;
		// Extras go on first so the GameObject branch can find project scripts among them and
		// GetComponent below can reuse an extra of the requested type.
		AddExtra(go, _key);
		if (_type == typeof(GameObject))
		{
			go.AddComponent<BoxCollider>();
			foreach (MonoBehaviour own in go.GetComponents<MonoBehaviour>())
				if (own.GetType().Assembly == typeof(exResources).Assembly && !IsNgui(own.GetType()) && _depth < maxDepth) { Fill(own, _depth + 1); AddFieldClicks(own); }
			if (startHidden.Contains(_key)) go.SetActive(false);
			// Values apply across all components on the object, e.g.
			// TaskTeamWnd.taskBtn.instanceID sets the UIInstanceCtrl's instanceID to 1.
			SetValues(go.transform, _key);
			return go;
		}
		// A Transform field needs only the object, so no component is added and nothing is filled.
		if (_type == typeof(Transform)) return go.transform;
		// Buttons and toggles get a collider so the object can receive NGUI clicks.
		if (typeof(UIButton).IsAssignableFrom(_type) || typeof(UIToggle).IsAssignableFrom(_type)) go.AddComponent<BoxCollider>();
		Component comp = go.GetComponent(_type) ?? go.AddComponent(_type);
		string text;
		if (comp is UILabel && inputLabels.TryGetValue(_key, out text))
		{
			((UILabel)comp).text = text;
			go.AddComponent<UIInput>().label = (UILabel)comp;
		}
		// Every SubWnd starts inactive whatever the tables say, as do startHidden keys; Fill below
		// still runs on the inactive object.
		if (comp is SubWnd || startHidden.Contains(_key)) go.SetActive(false);
		// alwaysFill entries such as StarUp.EquipmentStarPro are filled even past maxDepth or when
		// the type counts as NGUI.
		if ((_depth < maxDepth && !IsNgui(_type)) || alwaysFill.Contains(_key)) { Fill(comp, _depth + 1); AddClickButtons(comp); }
		SetValues(comp, _key);
		return comp;
	}

	static void SetValues(Component _comp, string _key)
	{
		foreach (KeyValuePair<string, object> pair in fieldValues)
		{
			// Applies only entries exactly one segment below _key: for _key GsRewardWnd.prefab the
			// entry GsRewardWnd.prefab.type sets type, while for _key GsRewardWnd that entry is
			// skipped by its second dot and only GsRewardWnd.rewardType applies.
			if (!pair.Key.StartsWith(_key + ".") || pair.Key.IndexOf('.', _key.Length + 1) >= 0) continue;
			string name = pair.Key.Substring(_key.Length + 1);
			// The owner is the first component on the object with a public field of that name, so
			// a key can target an extra such as UIInstanceCtrl; if two components share the name,
			// the one GetComponents lists first gets the value.
			Component owner = Array.Find(_comp.GetComponents<Component>(), c => c.GetType().GetField(name) != null);
			owner.GetType().GetField(name).SetValue(owner, pair.Value);
		}
	}

	static bool IsNgui(Type _type)
	{
		// Matches by class name at every level below MonoBehaviour, so a project class deriving
		// from a listed class counts as NGUI too; a type outside the MonoBehaviour chain walks up
		// to object and returns false.
		for (Type t = _type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
		{
			if (nguiRoots.Contains(t.Name)) return true;
		}
		return false;
	}
}
