/*
 * Boots the client. Awake nulls every writable public static field, builds the managers needed
 * before login under a new UIRoot object and starts loading every config table. Each Update pumps
 * the network first. Once ConfigMng reports no pending loads, Update switches to the login stage,
 * and it does so only once. SwitchStage destroys the current stage object and builds the next one
 * as a child of this object, and the Go methods choose which stage that is. Connection changes
 * from NetMsgMng are forwarded to the static OnConnectStateChange event.
 */
using System;
using UnityEngine;

/// <summary>
/// 游戏入口：挂在名为 "GameCenter" 的对象上。Awake 建立登录前的管理器并加载配置表，配置加载完后进入登录阶段；
/// Update 驱动网络消息与当前阶段。登录后的管理器由 MainPlayerMng 创建
/// </summary>
public class GameCenter : MonoBehaviour
{
	/// <summary>
	/// Set in Awake right after the static reset, so it refers to the GameCenter that woke most
	/// recently.
	/// </summary>
	public static GameCenter instance;

	#region 管理器
	/// <summary>
	/// Every field in this region is nulled at the start of Awake; those that Awake does not create
	/// are still null when it returns.
	/// </summary>
	public static UIMng uIMng;
	public static MessageMng messageMng;
	public static LoginMng loginMng;
	public static LoginNoticeMng loginNoticeMng;
	public static MsgLoackingMng msgLoackingMng;
	public static AbilityMng abilityMng;
	public static AbyssBoxMng abyssBoxMng;
	public static AbyssMng abyssMng;
	public static AchievementMng achievementMng;
	public static AdventureMng adventureMng;
	public static ArenaMng arenaMng;
	public static ArtifactForgeMng artifactMng;
	public static BattleFieldMng battleFieldMng;
	public static BoxingClubMng boxingClubMng;
	public static CameraMng cameraMng;
	public static CampMng campMng;
	public static ChangeLineMng changeLineMng;
	public static ChangeNameMng changeNameMng;
	public static ChapterMng chapterMng;
	public static ChatMng chatMng;
	public static CommonHeroEquipMng commonHeroEquipMng;
	public static CommonRewardMng commonRewardMng;
	public static CosmeticMng cosmeticMng;
	public static CountDownMng countDownMng;
	public static MainEntourage curMainEntourage;
	public static Pet curMainPet;
	public static MainPlayer curMainPlayer;
	public static DailyActivityMng dailyActivityMng;
	public static DailyEventHelperMng dailyEventHelperMng;
	public static DartMng dartMng;
	public static DungeonMng dungeonMng;
	public static EioMng eioMng;
	public static EntourageMng entourageMng;
	public static FashionMng fashionMng;
	public static FlyShoesMng flyShoesMng;
	public static GemMng gemMng;
	public static GMActivityMng gmActivityMng;
	public static GuildMng guildMng;
	public static HeroExpeditionMng heroExpeditionMng;
	public static HeroKillerMng heroKillerMng;
	public static InventoryMng inventoryMng;
	public static KingSquareMng kingSquareMng;
	public static LargeMapMng largeMapMng;
	public static MailBoxMng mailBoxMng;
	public static MainPlayerMng mainPlayerMng;
	public static MallMng mallMng;
	public static MasteryMng masteryMng;
	public static MountMng mountMng;
	public static MoveSandMng moveSandMng;
	public static MyFriendMng myFriendMng;
	public static NewMyFriendMng newMyFriendMng;
	public static NewbieGuideMng newbieGuideMng;
	public static OpenServiceMng openServiceMng;
	public static PeakLevelMng peakLevelMng;
	public static PetMng petMng;
	public static PreviewManager previewManager;
	public static RandomChestMng randomChestMng;
	public static RankingMng rankingMng;
	public static RebornMng rebornMng;
	public static RechargeMng rechargeMng;
	public static RechargeRewardMng rechargeRewardMng;
	public static RelicMng relicMng;
	public static SceneMng sceneMng;
	public static SearchTreasureMng searchTreasureMng;
	public static SettlementMng settlementMng;
	public static SevenTargetMng sevenTargetMng;
	public static SkillMng skillMng;
	public static SoundMng soundMng;
	public static StarReputationMng starReputationMng;
	public static StoryDungeonMng storyDungeonMng;
	public static SuitMng suitMng;
	public static SystemFindBackMng systemFindBackMng;
	public static SystemSettingMng systemSettingMng;
	public static TaskMng taskMng;
	public static TeamMng teamMng;
	public static TimeMng timeMng;
	public static TitleMng titleMng;
	public static ToppkMng toppkMng;
	public static TreasureBookMng treasureBookMng;
	public static TrialFarmMng trialFarmMng;
	public static VipRechargeMng vipRechargeMng;
	public static WildBossMng wildBossMng;
	#endregion

	/// <summary>
	/// Replaced by SwitchStage, so it holds at most one stage, and the previous stage's object is
	/// destroyed when the next one is made.
	/// </summary>
	public static GameStage curGameStage;
	public static event Action<bool> OnConnectStateChange;

	/// <summary>
	/// 是否走平台 SDK 登录
	/// </summary>
	public bool isPlatform = false;
	/// <summary>
	/// 是否连内网测试服
	/// </summary>
	public bool isInsideTest = false;
	/// <summary>
	/// 开发模式：登录界面显示服务器地址
	/// </summary>
	public bool isDevelopmentPattern = true;
	public GameObject dummyMobPrefab;
	/// <summary>
	/// 平台登录返回的用户编号
	/// </summary>
	public string UserId = string.Empty;
	/// <summary>
	/// Becomes true the first frame Pendings reads 0, so the switch to login happens only once per
	/// Awake.
	/// </summary>
	protected bool configLoaded = false;

	public bool HasPlatformLogin
	{
		get { return !string.IsNullOrEmpty(UserId); }
	}

	public bool IsConnected
	{
		get { return NetMsgMng.IsConnected; }
	}

	/// <summary>
	/// 网络延迟（毫秒）
	/// </summary>
	public long NetDelayTime
	{
		get { return NetMsgMng.DelayTime; }
	}

	void Awake()
	{
		// 程序启动：上一次运行留下的管理器与消息注册全部作废
		foreach (System.Reflection.FieldInfo f in typeof(GameCenter).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
		{
			// Readonly fields are skipped; every other public static field, including instance and
			// curGameStage, becomes null before the fresh assignments below.
			if (!f.IsInitOnly) f.SetValue(null, null);
		}
		instance = this;
		NetMsgMng.Close();
		MsgHander.Clear();
		// UI objects live under a UIRoot child of this object, whose transform UIMng receives as
		// its parent.
		GameObject root = new GameObject("UIRoot");
		root.transform.parent = transform;
		uIMng = new UIMng(root.transform);
		messageMng = new MessageMng();
		msgLoackingMng = new MsgLoackingMng();
		loginMng = new LoginMng();
		loginNoticeMng = new LoginNoticeMng();
		sceneMng = new SceneMng();
		cameraMng = new CameraMng();
		previewManager = new PreviewManager();
		soundMng = new SoundMng();
		systemSettingMng = new SystemSettingMng();
		abilityMng = new AbilityMng();
		// Assigned rather than added, so this handler replaces whatever NetMsgMng held before.
		NetMsgMng.OnConnectStateChange = ConnectStateChange;
		// This only starts the loads; Update watches ConfigMng.Pendings to learn when they finish.
		LoadConfig();
	}

	void Update()
	{
		// Runs every frame, both before and after the config tables finish loading.
		NetMsgMng.Update();
		if (!configLoaded && ConfigMng.Instance.Pendings == 0)
		{
			configLoaded = true;
			GoPassWord();
		}
	}

	protected void ConnectStateChange(bool _connected)
	{
		// Checked for null because raising an event that has no subscribers would throw a
		// NullReferenceException.
		if (OnConnectStateChange != null) OnConnectStateChange(_connected);
	}

	/// <summary>
	/// 加载所有配置表，Pendings 归零即加载完
	/// </summary>
	protected void LoadConfig()
	{
		// No call below waits for its table, so completion is seen only through Pendings in
		// Update, and nothing here depends on the order of the calls.
		ConfigMng cfg = ConfigMng.Instance;
		cfg.IniHerosChallengeRefTable();
		cfg.InitAbyssBoxRefTable();
		cfg.InitAbyssConfigRefTable();
		cfg.InitAchieveLevelRefTable();
		cfg.InitAchieveTypeRefTable();
		cfg.InitAchievementRefTable();
		cfg.InitActRewardsRefTable();
		cfg.InitActivereMinderRefTable();
		cfg.InitActivitiesRefTable();
		cfg.InitAdventureRefTable();
		cfg.InitAdventureStoreRefTable();
		cfg.InitArcheologyEnemyRefTable();
		cfg.InitArcheologyPointRefTable();
		cfg.InitArenaRewardRefTable();
		cfg.InitArrowRefTable();
		cfg.InitArtifactRefTable();
		cfg.InitAttributeTypeRefTable();
		cfg.InitBattleFieldRefTable();
		cfg.InitBigLuckWheelRefTable();
		cfg.InitBoxingClubRefTable();
		cfg.InitBubbleRefTable();
		cfg.InitBuyGoldRefTable();
		cfg.InitCampActRefTable();
		cfg.InitCampRefTable();
		cfg.InitCarnivalGsRefTable();
		cfg.InitCarnivalHeroRefTable();
		cfg.InitCarnivalLevelRefTable();
		cfg.InitCarnivalWarfareRefTable();
		cfg.InitCosmeticRefTable();
		cfg.InitCountryEnRefTable();
		cfg.InitCreateSettingRefTable();
		cfg.InitDailyRewardRefTable();
		cfg.InitDartRefTable();
		cfg.InitDebrisRefTable();
		cfg.InitDiamondExpRefTable();
		cfg.InitDiamondRefTable();
		cfg.InitDrawRefTable();
		cfg.InitDungenChapterRefTable();
		cfg.InitDungenRewardRefTable();
		cfg.InitDungeonGroupRefTable();
		cfg.InitDungeonRefTable();
		cfg.InitEntourageExpRefTable();
		cfg.InitEntourageRefTable();
		cfg.InitEntourageTalkRefTable();
		cfg.InitEquipImpRewardRefTable();
		cfg.InitEquipmentRefTable();
		cfg.InitFettersLvRefTable();
		cfg.InitFettersRefTable();
		cfg.InitFittingRoom();
		cfg.InitFlyPointRefTable();
		cfg.InitFortressRefTable();
		cfg.InitGSRewardRefTable();
		cfg.InitGrowthConfigRefTable();
		cfg.InitGrowthTypeRefTable();
		cfg.InitGuildDonateRefTable();
		cfg.InitGuildDropContentRefTable();
		cfg.InitGuildDungeonRefTable();
		cfg.InitGuildDungeonTeamRefTable();
		cfg.InitGuildFunctionRefTable();
		cfg.InitGuildLevRefTable();
		cfg.InitGuildPowerRefTable();
		cfg.InitGuildRankRefTable();
		cfg.InitGuildRedBoxRefTable();
		cfg.InitGuildTecExpRefTable();
		cfg.InitGuildTecRefTable();
		cfg.InitHeroDekaronRefTable();
		cfg.InitHeroExpeditionRefTable();
		cfg.InitHeroMasteryGrowRefTable();
		cfg.InitHeroMasteryLevelRefTable();
		cfg.InitHeroMasteryRefTable();
		cfg.InitHeroStarRewardRefTable();
		cfg.InitImproveRefTable();
		cfg.InitInscriptionClassRefTable();
		cfg.InitInscriptionConfigRefTable();
		cfg.InitInscriptionGrowRefTable();
		cfg.InitKingSquareRefTable();
		cfg.InitLargeMapRefTable();
		cfg.InitLevelRewardRefTable();
		cfg.InitMailRefTable();
		cfg.InitMainCityHangUpRefTable();
		cfg.InitMallRefTable();
		cfg.InitMasteryExpRefTable();
		cfg.InitMasteryRefTable();
		cfg.InitMilitaryRefTable();
		cfg.InitMilitarySkillRefTable();
		cfg.InitMonsterDistributionRef();
		cfg.InitMonsterTable();
		cfg.InitMountEqRefTable();
		cfg.InitMountIllusionRefTable();
		cfg.InitMountRefTable();
		cfg.InitMoveSandRefTable();
		cfg.InitNPCAIRefTable();
		cfg.InitNPCActionRefTable();
		cfg.InitNPCRefTable();
		cfg.InitNPCTypeRefTable();
		cfg.InitNameRefTable();
		cfg.InitNewguideRefTable();
		cfg.InitOnlineRewardRefTable();
		cfg.InitParaRefTable();
		cfg.InitPassiveSkillRefTable();
		cfg.InitPeakLvRefTable();
		cfg.InitPetCollectRefTable();
		cfg.InitPetMetrisConfigRefTable();
		cfg.InitPetRefTable();
		cfg.InitPetSkillRefTable();
		cfg.InitPetThingsConfigRefTable();
		cfg.InitPlayerConfigRefTable();
		cfg.InitPlayerExpRefTable();
		cfg.InitPostWeekRewardRefTable();
		cfg.InitPowerFurnLevelRefTable();
		cfg.InitPowerFurnRefTable();
		cfg.InitPrivateBossRefTable();
		cfg.InitRandPropRefTable();
		cfg.InitRankElementRefTable();
		cfg.InitRechargeDaysRewardRefTable();
		cfg.InitRechargeFirstRefTable();
		cfg.InitRechargeGrowRefTable();
		cfg.InitRechargeLoginRefTable();
		cfg.InitRechargeRefTable();
		cfg.InitRelationRefTable();
		cfg.InitRelicExpRefTable();
		cfg.InitRelicLevelSkillRefTable();
		cfg.InitRelicRecoveredLvRef();
		cfg.InitRelicRecoveredRef();
		cfg.InitRelicRefTable();
		cfg.InitRoyalBoxRefTable();
		cfg.InitRubbishSwordRef();
		cfg.InitSFBConfigRefTable();
		cfg.InitSceneItemDisRefTable();
		cfg.InitSceneItemRefTable();
		cfg.InitSceneNPCRefTable();
		cfg.InitSceneRefTable();
		cfg.InitServerMSGRefTable();
		cfg.InitSignsRefTable();
		cfg.InitSignsRewardsRefTable();
		cfg.InitSkillBuffRefTable();
		cfg.InitSkillLvDataRefTable();
		cfg.InitSkillMainLvRefTable();
		cfg.InitSkillMainRefTable();
		cfg.InitSkillPerformanceRefTable();
		cfg.InitSkillRuneRefTable();
		cfg.InitSoulLinkRefTable();
		cfg.InitSourceRefTable();
		cfg.InitStarLevelRefTable();
		cfg.InitStarPropertyRefTable();
		cfg.InitStoreCellRefTable();
		cfg.InitStoryDungeonRefTable();
		cfg.InitStoryRewardRefTable();
		cfg.InitSuitRefTable();
		cfg.InitSysFunProRefTable();
		cfg.InitSysOpenRefTable();
		cfg.InitTargetConfigRefTable();
		cfg.InitTargetMainRefTable();
		cfg.InitTaskConfigTable();
		cfg.InitTextReplaceConfigRefTable();
		cfg.InitTimeLimitSwitchRefTable();
		cfg.InitTipsRefTable();
		cfg.InitTitleRefTable();
		cfg.InitToppkRankRewardRefTable();
		cfg.InitToppkRefTable();
		cfg.InitToppkScoreRewardRefTable();
		cfg.InitTrapRefTable();
		cfg.InitTreasuresActiveRefTable();
		cfg.InitTrialsDiffRefTable();
		cfg.InitTrialsGroupRefTable();
		cfg.InitTruckRefTable();
		cfg.InitUILabelTranslationRefTable();
		cfg.InitUILevelConfigRefTable();
		cfg.InitUseLimitRefTable();
		cfg.InitVipRefTable();
		cfg.InitWarFightGuideRefTable();
		cfg.InitWildBossRefTable();
	}

	/// <summary>
	/// 切换游戏阶段：旧阶段对象销毁，新阶段挂在新对象上
	/// </summary>
	protected T SwitchStage<T>() where T : GameStage
	{
		// Unity defers Destroy to the end of the frame, so the old stage's object still exists
		// while the new one is being built.
		if (curGameStage != null) Destroy(curGameStage.gameObject);
		// 登录阶段的界面不带进游戏场景
		if (typeof(PlayGameStage).IsAssignableFrom(typeof(T)))
		{
			// Runs when T is PlayGameStage or derives from it, and releases the login, login
			// notice and create-character windows.
			foreach (GUIType type in new GUIType[] { GUIType.LOGIN, GUIType.LOGINNOTICE, GUIType.CREATECHAR }) uIMng.ReleaseGUI(type);
		}
		// The new object is named after the stage class; for example, GoPassWord makes an object
		// named LoginStage.
		GameObject go = new GameObject(typeof(T).Name);
		go.transform.parent = transform;
		T stage = go.AddComponent<T>();
		// AddComponent runs the stage's Awake before this line, so during that Awake curGameStage
		// still refers to the previous stage.
		curGameStage = stage;
		return stage;
	}

	/// <summary>
	/// 回到登录界面
	/// </summary>
	public void GoPassWord()
	{
		// Called by Update once the configs have loaded, and callable again later to return to the
		// login stage.
		SwitchStage<LoginStage>();
	}

	/// <summary>
	/// 进入选人/创角
	/// </summary>
	public void GoSelectChar()
	{
		SwitchStage<CharacterCreateStage>();
	}

	public void GoInitCity()
	{
		SwitchStage<CityStage>();
	}

	public void GoInitDungeon()
	{
		SwitchStage<PlayGameStage>();
	}

	public void GameExit()
	{
		// The network connection is closed before Unity is asked to quit; Application.Quit has no
		// effect in the editor.
		NetMsgMng.Close();
		Application.Quit();
	}

	/// <summary>
	/// 平台 SDK 登录回调（SDK 以 SendMessage("GameCenter", "OnLoginResult") 回调）
	/// </summary>
	void OnLoginResult(string _userId)
	{
		// A null id is stored as empty, so HasPlatformLogin stays false.
		UserId = _userId ?? string.Empty;
	}
}
