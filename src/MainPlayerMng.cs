/*
 * Holds the local player's session state: it builds every per-player subsystem manager, publishes
 * each one on GameCenter, and hooks four server message handlers. A fresh session goes through
 * CreateNew, which runs Init, and ApplySubData then asks the server for the initial data of those
 * managers. Feature unlocking is driven by task and level events, which call UpdateNewFun; that
 * method compares config entries against the main task and the player level, and FinishCurSysID
 * commits a guided unlock once it is done. The class also keeps server time as an offset from
 * Time.time, red-point tags with progress strings for the UI, and a queue of move requests from
 * which C2S_TickMove sends only the newest.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using st.net.NetBase;
using System.Text;
using XLua;

/// <summary>
/// Per-player manager that reuses one instance across logins. Init and UnRegist must stay paired,
/// because every handler and event Init adds is removed again by UnRegist.
/// </summary>
public class MainPlayerMng {
    #region delegate action
    public static Action OnCreateNew;
    #endregion

    #region 场景移动相关
    /// <summary>
    /// Set while a scene-item touch request waits for its collect result. It is cleared by
    /// S2C_CollectResult or by the ten-second expiry in IsWaitTouchSceneItemMsg.
    /// </summary>
    protected bool isWaitTouchSceneItemMsg;

    /// <summary>
    /// Guide destination pushed by the server. Write it through DesPoint so that OnDesPointUpdate
    /// fires.
    /// </summary>
    protected Vector3 desPoint = Vector3.zero;
    public Action OnDesPointUpdate;
    protected float startTouchTime;

    protected bool hasApplySubData = false;
    protected MainPlayerInfo mainPlayerInfo;

    #endregion

    #region 本地数据
    public Action OnVipInfoBack;
    public InventoryMng inventoryMng;                   //背包
    public TaskMng taskMng;                             //任务
    public EntourageMng entourageMng;                   //侍灵
    public TeamMng teamMng;                             //组队
    public NewbieGuideMng newbieGuideMng;               //新手引导
    /// <summary>
    /// Static, so every MainPlayerMng instance shares it. Init replaces it each time it runs.
    /// </summary>
    public static FlyShoesMng flyShoesMng;                 //飞鞋
    public PetMng petMng;                               //宠物
    public ChapterMng chapterMng;                       //章节
    public RebornMng rebornMng;                         //重生
    public MallMng mallMng;                             //商城
    public GuildMng guildMng;                           //公会
    public MountMng mountMng;                           //坐骑
    public ArenaMng arenaMng;                           //竞技场
    public CosmeticMng cosmeticMng;                     //神装
    public CampMng campMng;                             //阵营数据
    public HeroExpeditionMng heroExpeditionMng;         //英雄远征数据
    public SkillMng skillMng;                           //技能数据
    public MasteryMng masteryMng;                       //精通数据
    public MyFriendMng myFriendMng = null;              //好友数据
    public NewMyFriendMng newMyFriendMng;               //新好友数据
    public RankingMng rankingMng;                       //排行版数据
    public LoginNoticeMng loginNoticeMng;               //登录通知数据
    public ChangeLineMng changeLineMng;                 //切换线路数据
    public RelicMng relicMng;                           //遗迹数据
    public CountDownMng countDownMng;                   //倒计时数据
    public SevenTargetMng sevenTargetMng;               //开服活动数据
    public TrialFarmMng trialFarmMng;                   //试练农场数据
    public DungeonMng dungeonMng;                       //英雄本数据
    public StoryDungeonMng storyDungeonMng;				//剧情本数据
    public KingSquareMng kingSquareMng;                 //王者广贴数据
    public SettlementMng settlementMng;                 //结算数据
    public WildBossMng wildBossMng;                     //野外Boss数据
    public BattleFieldMng battleFieldMng;               //战场数据
    public RechargeMng rechargeMng;						//充值数据
    public VipRechargeMng vipRechargeMng;				//VIP充值礼包数据
    public RechargeRewardMng rechargeRewardMng;			//充值好礼数据
    public GMActivityMng gmActivityMng;                 //GM活动数据
    public MoveSandMng moveSandMng;                     //天界流沙数据
    public CommonRewardMng commonRewardMng;             //通用领取界面数据
    public CommonHeroEquipMng commonHeroEquipMng;       //通用英雄装备数据系统
    public OpenServiceMng openServiceMng;               //开服活动数据
    public PeakLevelMng peakLevelMng;                   //巅峰等级数据
    public LargeMapMng largeMapMng;                     //大地图数据
    public GemMng gemMng;                               //宝石数据
    public TitleMng titleMng;                           //称号系统数据
    public DailyActivityMng dailyActivityMng;           //日常活动数据
    public MailBoxMng mailBoxMng;                       //邮箱系统数据
    public AbyssMng abyssMng;                           //深渊迷宫数据
    public AbyssBoxMng abyssBoxMng;                     //深渊之门数据
    public EioMng eioMng;                               //衣橱系统数据
    public SystemFindBackMng systemFindbackMng;         //系统找回
    public ChangeNameMng changeNameMng;                 //改名系统
    public ChatMng chatMng;                             //聊天系统
    public RandomChestMng randomChestMng;               //能量宝箱
    public SearchTreasureMng searchTreasureMng;         //寻宝系统
    public AdventureMng adventureMng;                   //历险系统数据
    public HeroKillerMng heroKillerMng;                 //英雄副本系统数据
    public DailyEventHelperMng dailyEventHelperMng;     //日常事件小助手数据
    public DartMng dartMng;                             //运镖系统数据
    public StarReputationMng starReputationMng;         //群星会数据
    public BoxingClubMng boxingClubMng;                 //拳击俱乐部
    public TimeMng timeMng;                             //时间系统
    public AchievementMng achievementMng;               //成就系统
    public TreasureBookMng treasureBookMng;             //藏宝图
    public FashionMng fashionMng;                       //时装系统
    public SuitMng suitMng;                             //套装系统
    public ArtifactForgeMng artifactMng;                //神器系统
    public ToppkMng toppkMng;                           //巅峰之战系统
    public int lastSceneID = -1;
    #endregion

    public bool onForceIncrease;                        //数值增加提示
    public bool onTeamChange;                           //是否组队
    /// <summary>
    /// Only the NetworkTime setter writes this field, and that setter also raises isNetworkTime.
    /// </summary>
    protected long networkTime = 0;                     //现在对应的网络时间
    public bool isNetworkTime = false;
    public long networkStartTiem = 0;
    #region 系统时间
    /// <summary>
    /// Server time in seconds, paired with offsetTimeDate, which is the Time.time at which it
    /// arrived. Both stay 0 until S2C_GetTimeResult runs.
    /// </summary>
    public int timeDate = 0;                            //现在服务器对应的日期
    public int offsetTimeDate = 0;
    #endregion

    #region 飞行状态
    protected bool isFlying;
    #endregion

    #region 新手引导
    /// <summary>
    /// Function types unlocked so far. Rebuilt on the first UpdateNewFun call and appended to by
    /// FinishCurSysID.
    /// </summary>
    private List<FunctionType> openFunctionList;                                //开启功能链表
    /// <summary>
    /// Unlocked config entries keyed by their config id. Lookups in it match on sysId plus tab, not
    /// on the key.
    /// </summary>
    private Dictionary<int, SysOpenRef> OpenDic = new Dictionary<int, SysOpenRef>();     //引导解除锁表
    /// <summary>
    /// Entry whose unlock guide is currently shown. It stays null when no guide is active.
    /// </summary>
    private SysOpenRef sysFunOpen;                                               //开启功能引导数据
    /// <summary>
    /// Id of the next function to preload, or 0 when there is none. Assign it through SysProFunID
    /// so that UpdateProFun fires.
    /// </summary>
    private int sysProFunID;                                                    //开启预加载功能ID
    /// <summary>
    /// False until UpdateNewFun has done its first full rebuild. Init resets it, so a new login
    /// rebuilds again.
    /// </summary>
    private bool firstOpen = false;

    public System.Action<int> UpdateOpenFun;
    public System.Action<int> DoOpenFun;
    public System.Action<int> UpdateProFun;
    #endregion

    #region 功能红点提示
    /// <summary>
    /// Used as a set: AddRedPoint and DeleteRedPoint check membership first, so a tag is stored at
    /// most once.
    /// </summary>
    List<FunctionTipTag> redPointFun = new List<FunctionTipTag>();
    public System.Action UpdateRedPointFun;

    public System.Action FucntionProcessDicEvent;
    /// <summary>
    /// Markup strings built by UpdateProcess, one per tag, read back through FuntoinProcess.
    /// </summary>
    protected Dictionary<FunctionTipTag, string> fucntionProcessDic = new Dictionary<FunctionTipTag, string>();       //功能点击提示
    #endregion

    /// <summary>
    /// Pending move requests. C2S_Move appends to it, and C2S_TickMove sends only the last entry
    /// before clearing the list.
    /// </summary>
    protected List<pt_scene_move_c001> moveCatch = new List<pt_scene_move_c001>();

    #region 属性
    public Vector3 DesPoint {
        get {
            return desPoint;
        }
        set {
            // The event fires only on a real change, so a server resend of the same point does not
            // notify listeners again.
            if(desPoint != value) {
                desPoint = value;
                if (OnDesPointUpdate != null) {
                    OnDesPointUpdate();
                }
            }
        }
    }
    public bool IsWaitTouchSceneItemMsg {
        get {
            // Expires the wait lazily when the flag is read. If the touch was sent at Time.time 20
            // and no result came, the flag reads false from 30 onward.
            if(isWaitTouchSceneItemMsg && (Time.time - startTouchTime) >= 10.0f) {
                isWaitTouchSceneItemMsg = false;
            }
            return isWaitTouchSceneItemMsg;
        }
    }
    #endregion

    #region 静态函数
    /// <summary>
    /// A first call builds a new instance. Storing it on GameCenter.mainPlayerMng is left to the
    /// caller.
    /// </summary>
    public static MainPlayerMng CreateNew(MainPlayerInfo _mainplayerInfo) {
        if (GameCenter.mainPlayerMng == null) {
            MainPlayerMng mainPlayerMng = new MainPlayerMng();
            mainPlayerMng.Init(_mainplayerInfo);
            MainPlayerMng result = mainPlayerMng;
            return result;
        }
        // On reuse, UnRegist has to run before Init. Otherwise the handlers and task/level event
        // subscriptions would be added twice and each would fire twice.
        GameCenter.mainPlayerMng.UnRegist();
        GameCenter.mainPlayerMng.Init(_mainplayerInfo);
        return GameCenter.mainPlayerMng;
    }
    /// <summary>
    /// Order matters here. The task subscriptions further down read GameCenter.taskMng, which is
    /// assigned earlier in this method. The NEWBIEGUIDE window is generated only after
    /// newbieGuideMng exists.
    /// </summary>
    protected void Init(MainPlayerInfo _mainplayerInfo) {
        mainPlayerInfo = _mainplayerInfo;
        hasApplySubData = false;
        firstOpen = false;
        OpenDic.Clear();
        // Goes through the IsFlying property. Flying is set again only by C2S_Fly or by entering a
        // scene.
        IsFlying = false;
        MsgHander.Regist(45316, S2C_OnLoginInGame);   //进入场景
        MsgHander.Regist(53764, S2C_CollectResult);           //结束采集场景物件信息
        MsgHander.Regist(53814, S2C_GetTimeResult);         //获取当前时间信息
        MsgHander.Regist(57641, S2C_UpdateDesPoint);          //更新目的地坐标

        // Each manager is created fresh and then mirrored onto GameCenter, so code elsewhere
        // reaches the current instance through GameCenter. Several managers get this instance as
        // their owner.
        inventoryMng = InventoryMng.CreateNew(this);
        GameCenter.inventoryMng = inventoryMng;
        entourageMng = EntourageMng.CreateNew(this);
        GameCenter.entourageMng = entourageMng;
        petMng = PetMng.CreateNew(this);
        GameCenter.petMng = petMng;
        flyShoesMng = FlyShoesMng.CreateNew();
        GameCenter.flyShoesMng = flyShoesMng;
        chapterMng = ChapterMng.CreateNew(this);
        GameCenter.chapterMng = chapterMng;
        rebornMng = RebornMng.CreateNew(this);
        GameCenter.rebornMng = rebornMng;
        mallMng = MallMng.CreateNew(this);
        GameCenter.mallMng = mallMng;
        guildMng = GuildMng.CreateNew(this);
        GameCenter.guildMng = guildMng;
        mountMng = MountMng.CreateNew(this);
        GameCenter.mountMng = mountMng;
        arenaMng = ArenaMng.CreateNew(this);
        GameCenter.arenaMng = arenaMng;
        cosmeticMng = CosmeticMng.CreateNew(this);
        GameCenter.cosmeticMng = cosmeticMng;
        campMng = CampMng.CreateNew(this);
        GameCenter.campMng = campMng;
        heroExpeditionMng = HeroExpeditionMng.CreateNew(this);
        GameCenter.heroExpeditionMng = heroExpeditionMng;
        taskMng = TaskMng.CreateNew(this);
        GameCenter.taskMng = taskMng;
        teamMng = TeamMng.CreateNew();
        GameCenter.teamMng = teamMng;
        changeLineMng = ChangeLineMng.CreateNew(this);
        GameCenter.changeLineMng = changeLineMng;
        relicMng = RelicMng.CreateNew(this);
        GameCenter.relicMng = relicMng;
        myFriendMng = MyFriendMng.CreateNew(this);
        GameCenter.myFriendMng = myFriendMng;
        newMyFriendMng = NewMyFriendMng.CreateNew(this);
        GameCenter.newMyFriendMng = newMyFriendMng;
        rankingMng = RankingMng.CreateNew();
        GameCenter.rankingMng = rankingMng;
        masteryMng = MasteryMng.CreateNew(this);
        GameCenter.masteryMng = masteryMng;
        countDownMng = CountDownMng.CreateNew();
        GameCenter.countDownMng = countDownMng;
        sevenTargetMng = SevenTargetMng.CreateNew(this);
        GameCenter.sevenTargetMng = sevenTargetMng;
        trialFarmMng = TrialFarmMng.CreateNew();
        GameCenter.trialFarmMng = trialFarmMng;
        dungeonMng = DungeonMng.CreateNew();
        GameCenter.dungeonMng = dungeonMng;
        storyDungeonMng = StoryDungeonMng.CreateNew(this);
        GameCenter.storyDungeonMng = storyDungeonMng;
        kingSquareMng = KingSquareMng.CreateNew();
        GameCenter.kingSquareMng = kingSquareMng;
        settlementMng = SettlementMng.CreateNew();
        GameCenter.settlementMng = settlementMng;
        wildBossMng = WildBossMng.CreateNew();
        GameCenter.wildBossMng = wildBossMng;
        battleFieldMng = BattleFieldMng.CreateNew(this);
        GameCenter.battleFieldMng = battleFieldMng;
        commonRewardMng = CommonRewardMng.CreateNew(this);
        GameCenter.commonRewardMng = commonRewardMng;
        commonHeroEquipMng = CommonHeroEquipMng.CreateNew(this);
        GameCenter.commonHeroEquipMng = commonHeroEquipMng;
        openServiceMng = OpenServiceMng.CreateNew(this);
        GameCenter.openServiceMng = openServiceMng;
        randomChestMng = RandomChestMng.CreateNew(this);
        GameCenter.randomChestMng = randomChestMng;
        rechargeMng = RechargeMng.CreateNew(this);
        GameCenter.rechargeMng = rechargeMng;
        vipRechargeMng = VipRechargeMng.CreateNew(this);
        GameCenter.vipRechargeMng = vipRechargeMng;
        rechargeRewardMng = RechargeRewardMng.CreateNew(this);
        GameCenter.rechargeRewardMng = rechargeRewardMng;
        gmActivityMng = GMActivityMng.CreateNew();
        GameCenter.gmActivityMng = gmActivityMng;
        moveSandMng = MoveSandMng.CreateNew(this);
        GameCenter.moveSandMng = moveSandMng;
        peakLevelMng = PeakLevelMng.CreateNew();
        GameCenter.peakLevelMng = peakLevelMng;
        skillMng = SkillMng.CreateNew(this);
        GameCenter.skillMng = skillMng;
        // These two factories take the field by ref, unlike the other managers.
        gemMng = GemMng.CreateNew(ref gemMng);
        GameCenter.gemMng = gemMng;
        titleMng = TitleMng.CreateNew(ref titleMng);
        GameCenter.titleMng = titleMng;
        dailyActivityMng = DailyActivityMng.CreateNew();
        GameCenter.dailyActivityMng = dailyActivityMng;
        mailBoxMng = MailBoxMng.CreateNew();
        GameCenter.mailBoxMng = mailBoxMng;
        abyssMng = AbyssMng.CreateNew();
        GameCenter.abyssMng = abyssMng;
        abyssBoxMng = AbyssBoxMng.CreateNew();
        GameCenter.abyssBoxMng = abyssBoxMng;
        eioMng = EioMng.CreateNew();
        GameCenter.eioMng = eioMng;
        systemFindbackMng = SystemFindBackMng.CreateNew();
        GameCenter.systemFindBackMng = systemFindbackMng;
        changeNameMng = ChangeNameMng.CreateNew();
        GameCenter.changeNameMng = changeNameMng;
        chatMng = ChatMng.CreateNew();
        GameCenter.chatMng = chatMng;
        fashionMng = FashionMng.CreateNew(this);
        GameCenter.fashionMng = fashionMng;
        suitMng = SuitMng.CreateNew(this);
        GameCenter.suitMng = suitMng;
        artifactMng = ArtifactForgeMng.CreateNew(this);
        GameCenter.artifactMng = artifactMng;
        toppkMng = ToppkMng.CreateNew();
        GameCenter.toppkMng = toppkMng;

        #region 新手开启相关
        openFunctionList = new List<FunctionType>();
        // Both task events and the level update route into UpdateNewFun, which re-evaluates
        // feature unlocks whenever the main task or the level changes.
        GameCenter.taskMng.updateSingleTask += TaskOpenFunction;
        GameCenter.taskMng.AddNewTask += TaskOpenFunction;
        mainPlayerInfo.OnBaseUpdate += LvOpenFunction;
        mainPlayerInfo.OnBaseUpdate += LvCloseWnd;
        #endregion

        searchTreasureMng = SearchTreasureMng.CreateNew(this);
        GameCenter.searchTreasureMng = searchTreasureMng;
        adventureMng = AdventureMng.CreateNew(this);
        GameCenter.adventureMng = adventureMng;
        heroKillerMng = HeroKillerMng.CreateNew(this);
        GameCenter.heroKillerMng = heroKillerMng;
        dailyEventHelperMng = DailyEventHelperMng.CreateNew(this);
        GameCenter.dailyEventHelperMng = dailyEventHelperMng;
        dartMng = DartMng.CreateNew(this);
        GameCenter.dartMng = dartMng;
        timeMng = TimeMng.CreateNew();
        GameCenter.timeMng = timeMng;
        achievementMng = AchievementMng.CreateNew();
        GameCenter.achievementMng = achievementMng;
        treasureBookMng = TreasureBookMng.CreateNew(this);
        GameCenter.treasureBookMng = treasureBookMng;
        newbieGuideMng = NewbieGuideMng.CreateNew(this);
        GameCenter.newbieGuideMng = newbieGuideMng;
        boxingClubMng = BoxingClubMng.CreateNew();
        GameCenter.boxingClubMng = boxingClubMng;
        largeMapMng = LargeMapMng.CreateNew(this);
        GameCenter.largeMapMng = largeMapMng;
        GameCenter.uIMng.GenGUI(GUIType.NEWBIEGUIDE, true);
        starReputationMng = StarReputationMng.CreateNew();
        GameCenter.starReputationMng = starReputationMng;
    }
    /// <summary>
    /// This runs before Init recreates taskMng. GameCenter.taskMng is therefore still the old
    /// manager that Init subscribed to, so the handlers are removed from the right object.
    /// </summary>
    protected void UnRegist() {
        MsgHander.UnRegist(45316, S2C_OnLoginInGame);   //进入场景
        MsgHander.UnRegist(53764, S2C_CollectResult);           //结束采集场景物件信息
        MsgHander.UnRegist(53814, S2C_GetTimeResult);         //获取当前时间信息
        MsgHander.UnRegist(57641, S2C_UpdateDesPoint);          //更新目的地坐标

        GameCenter.taskMng.updateSingleTask -= TaskOpenFunction;
        GameCenter.taskMng.AddNewTask -= TaskOpenFunction;
        mainPlayerInfo.OnBaseUpdate -= LvOpenFunction;
        mainPlayerInfo.OnBaseUpdate -= LvCloseWnd;
        // Red points are cleared, but OpenDic and firstOpen are left for Init to reset.
        redPointFun.Clear();
        IsFlying = false;
    }
    #endregion

    #region 网络时间
    public bool HasApplySubData {
        get {
            return hasApplySubData;
        }
    }
    public MainPlayerInfo MainPlayerInfo {
        get {
            return mainPlayerInfo;
        }
    }

    /// <summary>
    /// Whenever this is assigned, isNetworkTime also becomes true.
    /// </summary>
    public long NetworkTime {
        get {
            return networkTime;
        }
        set {
            networkTime = value;
            isNetworkTime = true;
        }
    }

    public DateTime TimeDate {
        get {
            // Server clock advanced by the local time since the last sync. Example: a sync
            // delivers 1000 at Time.time 50.7, storing an offset of 50; at Time.time 80.2 this
            // gives 1000 + 80 − 50 = 1030.
            return TimeStamp.GetUinxTime(timeDate + (int)Time.time - offsetTimeDate);
        }
    }

    public int CurTime {
        get {
            // Same arithmetic as TimeDate but returned as raw seconds. Before any sync, it equals
            // whole seconds since startup.
            return timeDate + (int)Time.time - offsetTimeDate;
        }
    }

    public string TimeNow {
        get {
            StringBuilder timeNowSB = new StringBuilder();

            // Hour and minute are appended without zero padding, so 9:05 comes out as "9:5".
            // TimeDate is also evaluated twice, once per component.
            timeNowSB.Append(TimeDate.Hour).Append(":")
                .Append(TimeDate.Minute);

            return timeNowSB.ToString();
        }
    }
    public bool IsFlying {
        get {
            return isFlying;
        }
        set {
            isFlying = value;
        }
    }
    #endregion

    #region 开启功能
    public List<FunctionType> OpenFunctionList {
        get {
            return openFunctionList;
        }
    }
    public int SysFunOpenID {
        get {
            if (sysFunOpen != null) {
                return sysFunOpen.id;
            }
            return 0;
        }
    }
    public bool IsInSysFunOpen {
        get {
            // False when no guide is active, and also for the one entry with sysId 7 and tab 1.
            if (null == sysFunOpen || (sysFunOpen.sysId == 7 && sysFunOpen.tab == 1)) {
                return false;
            }

            return true;
        }
    }
    public int SysProFunID {
        // Every assignment notifies UpdateProFun, including a reset to 0.
        set {
            sysProFunID = value;
            if (UpdateProFun != null) {
                UpdateProFun(sysProFunID);
            }
        }
        get {
            return sysProFunID;
        }
    }
    public bool FirstOpen {
        get {
            return firstOpen;
        }
    }
    public bool IsOpenFun(FunctionType _type) {
        return openFunctionList.Contains(_type);
    }
    /// <summary>
    /// Requires the type to be unlocked and also an OpenDic entry with that sysId and the given
    /// tab. A type unlocked without a matching tab entry returns false.
    /// </summary>
    public bool IsOpenFun(FunctionType _type, int _tab) {
        if (openFunctionList.Contains(_type)) {
            foreach (var item in OpenDic) {
                if (item.Value.sysId == (int)_type && item.Value.tab == _tab) {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// 等级引导改变
    /// </summary>
    /// <param name="_tag"></param>
    /// <param name="_value"></param>
    private void LvOpenFunction(ActorBaseTag _tag, int _value, bool _bool) {
        if (_tag == ActorBaseTag.Level) {
            UpdateNewFun();
        }
    }
    private void TaskOpenFunction(TaskInfo _info) {
        // Reads the camp through GameCenter's instance, not through this object's own
        // mainPlayerInfo field.
        int a = GameCenter.mainPlayerMng.mainPlayerInfo.Camp;
        if (_info.TaskType == TaskType.Main) {
            // Only main-line tasks count. A task camp of 0 matches every player camp, and any
            // other camp must equal the player's camp.
            if (_info.TaskCamp == 0 || a == (int)_info.TaskCamp) {
                UpdateNewFun();
            }
        }
    }

    /// <summary>
    /// 更新新功能
    /// </summary>
    public void UpdateNewFun() {
        // Evaluates every unlock entry against the main task's step and state and against the
        // player level. Example: with task step 5 and state 2, an entry with openTask 4 is open,
        // openTask 5 with step 1 is open, openTask 5 with step 3 is not, and openTask 6 is a
        // preload candidate.
        var a = ConfigMng.Instance.SysOpenList();
        TaskInfo TmpTaskInfo = GameCenter.taskMng.GetMailTaskInfo();
        if (!firstOpen) {
            // The first pass silently rebuilds the full unlock set with no guide events. This
            // restores state after login.
            openFunctionList.Clear();
            for (int i = 0; i < a.Count; i++) {
                // An entry opens when its task step is already passed, or when it is the current
                // step and the entry's step is at most the task state. Its level requirement must
                // also be met.
                if (a[i].openTask < TmpTaskInfo.Step || (a[i].openTask == TmpTaskInfo.Step && a[i].step <= (int)TmpTaskInfo.TaskState)) {
                    if (a[i].openLvl <= mainPlayerInfo.Level) {
                        openFunctionList.Add((FunctionType)a[i].sysId);
                        OpenDic[a[i].id] = a[i];
                    }
                }
                // Only the first entry whose nonzero openTask is the current step or the next one
                // becomes the preload target. Once the id is nonzero, later entries are ignored.
                if (SysProFunID == 0 && a[i].openTask != 0
                   && a[i].openTask >= TmpTaskInfo.Step
                   && a[i].openTask <= TmpTaskInfo.Step + 1) {
                    SysProFunID = a[i].id;
                }
            }
            firstOpen = true;
        } else {  //每次解除CD后，解除相应引导
            // Resetting to 0 lets the scan below choose a fresh preload target for the new task
            // step.
            SysProFunID = 0;
            for (int i = 0; i < a.Count; i++) {
                // Unlike the first pass, entries with openTask 0 qualify here on level alone.
                // Entries already in OpenDic are skipped.
                if (!OpenDic.ContainsKey(a[i].id)
                    && (
                    (a[i].openTask == TmpTaskInfo.Step && a[i].step <= (int)TmpTaskInfo.TaskState) ||
                    (a[i].openTask < TmpTaskInfo.Step || a[i].openTask == 0)
                )//任务
                && a[i].openLvl <= mainPlayerInfo.Level) {
                    // Each newly met entry starts a guide and fires both events. If several
                    // qualify in one pass, sysFunOpen ends up holding the last one. Entries are
                    // not added to OpenDic here; that happens in FinishCurSysID.
                    if (!FindOpenFuctionIsAlreardyGuide(a[i])) {
                        sysFunOpen = a[i];
                        if (UpdateOpenFun != null)
                            UpdateOpenFun(a[i].id);
                        if (DoOpenFun != null) {
                            DoOpenFun(a[i].id);
                        }
                    }

                }
                if (SysProFunID == 0 && a[i].openTask != 0
                   && a[i].openTask >= TmpTaskInfo.Step
                   && a[i].openTask <= TmpTaskInfo.Step + 1) {
                    SysProFunID = a[i].id;
                }
            }
        }
        // Runs after both branches, so the helper is told about unlock changes on every call.
        GameCenter.dailyEventHelperMng.SysOpenFunction(0);
    }

    protected bool FindOpenFuctionIsAlreardyGuide(SysOpenRef _curRef) {
        if (null == _curRef) {
            return false;
        }
        // Matches on sysId and tab rather than on the config id, so an entry that shares both with
        // an unlocked entry counts as already guided.
        foreach (var item in OpenDic) {
            if (item.Value.sysId == _curRef.sysId && item.Value.tab == _curRef.tab) { return true; }
        }
        return false;
    }
    /// <summary>
    /// 完成当前引导
    /// </summary>
    public void FinishCurSysID() {
        // Commits the active guide's entry as unlocked and notifies UpdateOpenFun. The entry with
        // sysId 11 also asks the mount manager for mount data.
        if (sysFunOpen != null) {
            if (sysFunOpen.sysId == 11) {
                GameCenter.mountMng.C2S_GetMount();
            }
            openFunctionList.Add((FunctionType)sysFunOpen.sysId);
            OpenDic[sysFunOpen.id] = sysFunOpen;
            if (UpdateOpenFun != null) {
                UpdateOpenFun(sysFunOpen.id);
            }

        } else {
            Debug.logger.Log("完成当前引导但引导数据为空！");
        }
        // Cleared in every case, so a second call without a new guide only logs.
        sysFunOpen = null;
    }
    #endregion

    #region 红点提示
    /// <summary>
    /// Thin membership check on redPointFun.
    /// </summary>
    public bool HaveRedPoint(FunctionTipTag _tag) {
        if (redPointFun.Contains(_tag)) {
            return true;
        }
        return false;
    }
    public void AddRedPoint(FunctionTipTag _tag) {
        // UpdateRedPointFun is raised only when the set actually changes, so repeated adds or
        // deletes of the same tag stay silent.
        if (!redPointFun.Contains(_tag)) {
            redPointFun.Add(_tag);
            if (UpdateRedPointFun != null) {
                UpdateRedPointFun();
            }
        }
    }
    public void DeleteRedPoint(FunctionTipTag _tag) {
        if (redPointFun.Contains(_tag)) {
            redPointFun.Remove(_tag);
            if (UpdateRedPointFun != null) {
                UpdateRedPointFun();
            }
        }
    }
    #endregion

    #region  功能点击提示
    /// <summary>
    /// The red-point choice uses the unclamped value. Example: progress 3 of 5 adds the red point,
    /// and 7 of 5 removes it.
    /// </summary>
    public void UpdateFunProcess(FunctionTipTag _tag, int curProcess, int _maxProcess) {
        UpdateProcess(_tag, curProcess, _maxProcess);
        if (curProcess < _maxProcess) {
            GameCenter.mainPlayerMng.AddRedPoint(_tag);
        } else {
            GameCenter.mainPlayerMng.DeleteRedPoint(_tag);
        }
    }
    protected void UpdateProcess(FunctionTipTag _tag, int curProcess, int _maxProcess) {
        string temp = string.Empty;
        // Displayed progress is clamped, so 7 of 5 is shown as 5/5.
        curProcess = Mathf.Clamp(curProcess, 0, _maxProcess);
        // Markup tags: an incomplete count gets a different color on the maximum value than a
        // complete one.
        if (curProcess < _maxProcess) {
            temp = "[b][BFF720]" + curProcess + "[-]" + "/" + "[F5363A]" + _maxProcess + "[-]";
        } else {
            temp = "[b][BFF720]" + curProcess + "[-]" + "/" + "[BFF720]" + _maxProcess + "[-]";
        }
        // Adds or overwrites the tag's string, then raises FucntionProcessDicEvent on every
        // update.
        if (fucntionProcessDic.ContainsKey(_tag)) {
            fucntionProcessDic[_tag] = temp;
        } else {
            fucntionProcessDic.Add(_tag, temp);
        }
        if (FucntionProcessDicEvent != null) {
            FucntionProcessDicEvent();
        }
    }
    public string FuntoinProcess(FunctionTipTag _tag) {
        // An empty string means no progress has been recorded for the tag.
        return fucntionProcessDic.ContainsKey(_tag) ? fucntionProcessDic[_tag] : string.Empty;
    }
    #endregion

    #region LOGIN
    protected void S2C_OnLoginInGame(Pt _info) {
        // The cast result is used without a null check. If the message is of another type, a later
        // member access throws.
        pt_req_load_scene_b104 req = _info as pt_req_load_scene_b104;
        // Entering a scene marks the player as flying until other code clears the flag.
        IsFlying = true;
        mainPlayerInfo.EnterScene(req);
        // The platform block only reports role data to the platform SDK and logs in to voice chat.
        // Scene loading below runs either way.
        if (GameCenter.instance.isPlatform) {
            string roleData = mainPlayerInfo.Name + "|" + mainPlayerInfo.GetServerData().createTime;
            int roleCareer = mainPlayerInfo.Prof;
            int guildID = 0;
            if (GameCenter.guildMng.MyGuildInfo != null) {
                guildID = GameCenter.guildMng.MyGuildInfo.GuildId;
            }
            int vipLevel = mainPlayerInfo.VipLev;
            int combatValue = mainPlayerInfo.FightValue;
            // With server-id mapping, the report is sent only when PlayerPrefs holds a value under
            // the base64 of Base64Name, and that value is appended to the role data. Without the
            // key, nothing is reported.
            if (GameCenter.loginMng.MappingSvrID) {
                if (PlayerPrefs.HasKey(Convert.ToBase64String(GameCenter.loginMng.Base64Name))) {
                    LynSdkManager.Instance.UsrEnterGame(GameCenter.loginMng.Login_ID.ToString(), GameCenter.loginMng.LoginServerName,
                        mainPlayerInfo.ServerInstanceID, roleData + "|" + PlayerPrefs.GetString(Convert.ToBase64String(GameCenter.loginMng.Base64Name)),
                        mainPlayerInfo.Level, roleCareer.ToString(),
                        guildID.ToString(), vipLevel.ToString(),
                        combatValue.ToString(), GameCenter.loginMng.PlatformId.ToString());
                }
            } else {
                LynSdkManager.Instance.UsrEnterGame(GameCenter.loginMng.Login_ID.ToString(), GameCenter.loginMng.LoginServerName,
                    mainPlayerInfo.ServerInstanceID, roleData,
                    mainPlayerInfo.Level, roleCareer.ToString(),
                    guildID.ToString(), vipLevel.ToString(),
                    combatValue.ToString(), GameCenter.loginMng.PlatformId.ToString());
            }

            YvVoiceSdk.YvVoiceLogin(GameCenter.mainPlayerMng.MainPlayerInfo.Name, GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID);
        }

        // Scene types not listed fall through the switch, so no city or dungeon initialisation is
        // started for them.
        SceneRef _sceneRef = ConfigMng.Instance.GetSceneRef((int)req.scene);
        switch (_sceneRef.sort) {
            case SceneType.CITY:
                GameCenter.instance.GoInitCity();
                break;
            case SceneType.PEACEFIELD:
            case SceneType.CAMPFIELD:
            case SceneType.SCUFFLEFIELD:
            case SceneType.DUNGEONS:
            case SceneType.ARENA:
            case SceneType.BATTLEFIELD:
            case SceneType.COUNTRYWARFIELD:
            case SceneType.SKYLADDER:
                GameCenter.instance.GoInitDungeon();
                break;
        }
    }
    #endregion

    #region 采集
    protected void S2C_CollectResult(Pt _info) {
        pt_progress_bar_end_d204 result = _info as pt_progress_bar_end_d204;
        if (result == null)
            return;
        // The result goes to the local player or to another player found by uid, and a nonzero
        // result value is passed on as true.
        if (result.uid == GameCenter.curMainPlayer.id) {
            MainPlayerInfo.EndCollect((int)result.target_id, result.result != 0);
        } else {
            OtherPlayerInfo opcInfo = GameCenter.sceneMng.GetOPCInfo(result.uid);
            // When the other player is not found, the early return leaves isWaitTouchSceneItemMsg
            // unchanged.
            if (opcInfo == null) {
                return;
            }
            opcInfo.EndCollect((int)result.target_id, result.result != 0);
        }
        // Also reached for other players' results, so any collect result clears the local wait
        // flag.
        isWaitTouchSceneItemMsg = false;
    }
    #endregion

    #region 获取当前时间
    protected void S2C_GetTimeResult(Pt _info) {
        pt_system_time_d236 request = _info as pt_system_time_d236;
        if (request != null) {
            // The server time and the Time.time of its arrival are stored together. TimeDate and
            // CurTime depend on this pair.
            timeDate = (int)request.time;
            offsetTimeDate = (int)Time.time;
        }
    }
    #endregion

    #region 更新目的地坐标
    protected void S2C_UpdateDesPoint(Pt _info) {
        pt_ret_guide_tag_point_e129 request = _info as pt_ret_guide_tag_point_e129;
        if (request != null) {
            // Assigned through DesPoint so that listeners are notified only when the point moves.
            DesPoint = new Vector3(request.x, request.y, request.z);
        }
    }
    #endregion

    #region 升级关闭界面
    /// <summary>
    /// 升级关闭界面
    /// </summary>
    /// <param name="_tag"></param>
    /// <param name="_value"></param>
    private void LvCloseWnd(ActorBaseTag _tag, int _value, bool _bool) {
        if (_tag == ActorBaseTag.Level) {

        }
    }
    #endregion

    #region 功能开启是否符合当前场景
    ///在城市不开任务群，避免切场景出问题。
    public bool OpenFunctionAlongScenes(FunctionType _tag) {
        bool _funOpenQueue = false;
        // Types not named in the switch are always allowed. The five named types are allowed only
        // in dungeon, battlefield or country-war scenes.
        SceneType _sceneType1 = GameCenter.curGameStage.SceneType;
        switch (_tag) {
            case FunctionType.None:
                _funOpenQueue = true;
                break;
            case FunctionType.Task:
            case FunctionType.Entourage:
            case FunctionType.Union:
            case FunctionType.Camp:
            case FunctionType.Miliatry:
                _funOpenQueue = _sceneType1 == SceneType.DUNGEONS || _sceneType1 == SceneType.BATTLEFIELD || _sceneType1 == SceneType.COUNTRYWARFIELD;
                break;
            default:
                _funOpenQueue = true;
                break;
        }
        return _funOpenQueue;
    }
    #endregion

    #region 寻路
    #region 点击场景
    public void C2S_TouchSceneItem(ulong _instanceID) {
        // Queues and immediately flushes a move holding only the current position, so the server
        // has the player's latest position before the touch request.
        C2S_Move(ObjectType.Player, GameCenter.curMainPlayer.id, GameCenter.curMainPlayer.transform.position, null, true);
        C2S_TickMove();

        // The wait starts here. IsWaitTouchSceneItemMsg expires it after ten seconds if no collect
        // result arrives.
        isWaitTouchSceneItemMsg = true;
        startTouchTime = Time.time;
        pt_scene_item_c019 request = new pt_scene_item_c019();
        // The 64-bit instance id is narrowed to the 32-bit field of the message.
        request.target_id = (uint)_instanceID;
        NetMsgMng.SendMsg(request);
    }
    #endregion

    #region 游戏登录
    public void C2S_LoginInGame() {
        pt_usr_enter_scene_b003 request = new pt_usr_enter_scene_b003();
        NetMsgMng.SendMsg(request);
    }
    #endregion

    #region Tick_Move
    public void C2S_TickMove() {
        // Only the newest queued move is sent. Earlier ones are superseded and dropped, and each
        // sent move gets a new sequence id.
        if (moveCatch.Count > 0) {
            pt_scene_move_c001 msg = moveCatch[moveCatch.Count - 1];
            if (msg != null) {
                msg.seq = NetMsgMng.CreateNewUnLockSerializeID();
                NetMsgMng.SendMsg(msg);
            }
            moveCatch.Clear();
        }
    }
    #endregion

    #region Move
    /// <summary>
    /// Nothing is sent here. The request waits in moveCatch until C2S_TickMove. A non-null path
    /// replaces the current position as the point list.
    /// </summary>
    public void C2S_Move(ObjectType _type, ulong _instanceID, Vector3 _curPos, Vector3[] _path, bool _isPathMove, int _dir = 0) {
        pt_scene_move_c001 request = new pt_scene_move_c001();
        request.oid = _instanceID;
        request.dir = _dir;
        request.obj_sort = (uint)_type;
        request.is_path_move = _isPathMove ? (byte)1 : (byte)0;
        if (_path != null) {
            for (int i = 0; i < _path.Length; ++i) {
                request.point_list.Add(Vector2Point(_path[i]));
            }
        } else {
            request.point_list.Add(Vector2Point(_curPos));
        }
        moveCatch.Add(request);
    }
    #endregion

    #region 跳跃
    public void C2S_Jump() {
        pt_req_jump_c01a request = new pt_req_jump_c01a();
        NetMsgMng.SendMsg(request);
    }
    #endregion

    #region 飞行
    public void C2S_Fly(int _flypointID) {
        // The local flag and IsWaitingFly are both set before the request goes out, so they hold
        // while the reply is pending.
        GameCenter.mainPlayerMng.IsFlying = true;

        pt_scene_fly_by_fly_point_c004 request = new pt_scene_fly_by_fly_point_c004();
        request.fly_point_id = _flypointID;

        mainPlayerInfo.IsWaitingFly = true;
        NetMsgMng.SendMsg(request);
    }
    #endregion

    #region 获取当前系统时间
    public void C2S_AskNowTime() {
        // The action value selects the server's time query. Its answer arrives through
        // S2C_GetTimeResult.
        NetMsgMng.SendMsg(new pt_action_d002() { action = 42 });
    }
    #endregion
    #endregion

    /// <summary>
    /// Must follow Init, because every request goes through the managers Init published on
    /// GameCenter. The time request goes first so that server time syncs early.
    /// </summary>
    public void ApplySubData() {
        // HasApplySubData exposes this flag, and Init resets it for each new login.
        hasApplySubData = true;
        C2S_AskNowTime();
        GameCenter.taskMng.C2S_ReqTaskList();
        GameCenter.masteryMng.C2S_RequestMastery();
        GameCenter.commonHeroEquipMng.C2S_ReqPasswordRedBagInfo();
        GameCenter.relicMng.C2S_RequestNeedItemNum();
        GameCenter.vipRechargeMng.C2S_RequestVip();
        GameCenter.skillMng.C2S_SkillReq(0);
        GameCenter.inventoryMng.C2S_AskForBackPackData();
        GameCenter.inventoryMng.C2S_AskItemGroupUse();
        GameCenter.gemMng.C2S_GemReq();
        GameCenter.titleMng.C2S_AskTitle();
        GameCenter.entourageMng.C2S_EntourageAllList(EntourageActionType.ASKALLDETEILS);
        GameCenter.entourageMng.C2S_EntourageAllList(EntourageActionType.ASKALL);
        GameCenter.rebornMng.C2S_GetRebornTimes();
        GameCenter.guildMng.C2S_NoDataAsk(GuildAction.PUBLICINFO);
        GameCenter.guildMng.C2S_NoDataAsk(GuildAction.MEMBER);
        GameCenter.guildMng.C2S_NoDataAsk(GuildAction.NEWMEMBER);
        GameCenter.mountMng.C2S_GetMount();
        GameCenter.chapterMng.C2S_AskChapterDetails(ChapterAction.DETAILS);
        GameCenter.peakLevelMng.C2S_AskAllPeakPoint();
        GameCenter.campMng.C2S_AskCampActivity();
        GameCenter.campMng.C2S_AskCountryFightInfo();
        GameCenter.treasureBookMng.C2S_AskActivityData();
        GameCenter.rechargeRewardMng.C2S_AskContinueRechargeInfo();
        GameCenter.randomChestMng.C2S_RandomChestData();
    }

    /// <summary>
    /// Copies each component as is into the network point type used by the move messages.
    /// </summary>
    public point3 Vector2Point(Vector3 _v3) {
        point3 point = new point3();
        point.x = _v3.x;
        point.y = _v3.y;
        point.z = _v3.z;
        return point;
    }
}
