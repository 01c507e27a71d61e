/*
 * Tracks four ranked reward activities (level, warfare, hero and group fight value): for each it
 * holds reward entries built from config, the player's rank, a reward state and a red-point flag.
 * Init registers handlers for five server messages and then sends the two timer requests. When the
 * countdown reply is positive, data is requested for all four activities. Each data reply sets the
 * state and rank, fills the ranked entries and recomputes that activity's red point. A claim reply
 * marks the reward taken and plays the reward box. Every red-point recompute raises
 * OnOpenServiceRedPointUpdate, and player level, fight value and entourage changes also trigger
 * recomputes while the countdown is positive.
 */
using UnityEngine;
using st.net.NetBase;
using System;
using System.Collections.Generic;

public class OpenServiceMng
{

    /// <summary>
    /// Each list is filled from its config table on every Init and cleared before refilling.
    /// Entries are later found by ID: ID 1 supplies the claimable reward, IDs from 2 upward take
    /// ranked names, and warfare uses ID 3.
    /// </summary>
    public List<OpenServiceInfo> openLevelInfoList;
    public List<OpenServiceWarfareInfo> openWarfareInfoList;
    public List<OpenServiceHeroInfo> openHeroInfoList;
    public List<OpenServiceGsInfo> openGsInfoList;

    //刷新排行榜等级页面
    public Action OnOpenLevelUpdate;
    /// <summary>
    /// Raised after a claim reply for the level activity, once the state is HasReceive and the
    /// reward box has been requested.
    /// </summary>
    public Action OnReceiveOpenLevelUpdate;

    //刷新排行榜战场等级页面
    public Action OnOpenWarfareUpdate;
    public Action OnReceiveOpenWarfareUpdate;

    //刷新排行榜主英雄战力页面
    public Action OnOpenHeroUpdate;
    public Action OnReceiveOpenHeroUpdate;

    //刷新排行榜组战力页面
    public Action OnOpenGsUpdate;
    /// <summary>
    /// Raised after a claim reply for the group fight value activity, mirroring the other three
    /// receive events.
    /// </summary>
    public Action OnReceivOpenGsUpdate;

    //刷新计时器开服时效页面
    public Action OnOpenServiceWholeTimerEvent;
    /// <summary>
    /// Stays -1 until the server reply arrives, so listeners can tell that no value has been
    /// received yet.
    /// </summary>
    protected int openServiceWholeTimes = -1;
    public int OpenServiceWholeTimes
    {
        get { return openServiceWholeTimes; }
        set { openServiceWholeTimes = value; }
    }
    public Action OnOpenServiceTimerEvent;
    /// <summary>
    /// Starts at -1, so player and entourage events skip red-point recomputes until the server
    /// sends a positive value.
    /// </summary>
    protected int openServiceTimes = -1;
    public int OpenServiceTimes
    {
        get { return openServiceTimes; }
        set { openServiceTimes = value; }
    }

    //等级排行
    protected int levelMyRank;
    public int LevelMyRank
    {
        get { return levelMyRank; }
        set { levelMyRank = value; }
    }

    /// <summary>
    /// Not given an initializer, so it starts at the enum's zero value. warfareState, by contrast,
    /// is set to Cannot explicitly.
    /// </summary>
    protected OpenServiceReward levelState;
    public OpenServiceReward LevelState
    {
        get { return levelState; }
        set { levelState = value; }
    }

    //战场排行
    protected OpenServiceReward warfareState = OpenServiceReward.Cannot;
    /// <summary>
    /// Starts at Cannot, so the warfare red point is false until a data or win message changes the
    /// state.
    /// </summary>
    public OpenServiceReward WarfareState
    {
        get { return warfareState; }
        set { warfareState = value; }
    }

    //武将排行
    protected int heroMyRank;
    public int HeroMyRank
    {
        get { return heroMyRank; }
        set { heroMyRank = value; }
    }

    protected OpenServiceReward heroState;
    public OpenServiceReward HeroState
    {
        get { return heroState; }
        set { heroState = value; }
    }

    //组战力排行
    protected int gsMyRank;
    public int GsMyRank
    {
        get { return gsMyRank; }
        set { gsMyRank = value; }
    }

    protected OpenServiceReward gsState;
    public OpenServiceReward GsState
    {
        get { return gsState; }
        set { gsState = value; }
    }

    //红点刷新
    //等级排行红点
    protected bool levelOpenServiceRed;    
    public bool LevelOpenServiceRed
    {
        get { return levelOpenServiceRed; }
        set
        {
            levelOpenServiceRed = value;
        }
    }

    //战场排行红点
    protected bool warfareOpenServiceRed;
    public bool WarfareOpenServiceRed
    {
        get { return warfareOpenServiceRed; }
        set
        {
            warfareOpenServiceRed = value;
        }
    }

    //武将排行红点
    protected bool heroOpenServiceRed;
    public bool HeroOpenServiceRed
    {
        get { return heroOpenServiceRed; }
        set
        {
            heroOpenServiceRed = value;
        }
    }

    //组战力排行红点
    protected bool gsOpenServiceRed;
    public bool GsOpenServiceRed
    {
        get { return gsOpenServiceRed; }
        set
        {
            gsOpenServiceRed = value;
        }
    }

    //不同刷新红点rlog
    public Action OnOpenServiceRedPointUpdate;

    /// <summary>
    /// Creates the lists up front, because Init clears them before refilling and would fail on null
    /// lists.
    /// </summary>
    public OpenServiceMng()
    {
        openLevelInfoList = new List<OpenServiceInfo>();
        openWarfareInfoList = new List<OpenServiceWarfareInfo>();
        openHeroInfoList = new List<OpenServiceHeroInfo>();
        openGsInfoList = new List<OpenServiceGsInfo>();
    }


    /// <summary>
    /// Reuses GameCenter.openServiceMng when it already exists. UnRegist runs first so that Init's
    /// message handlers and event subscriptions are not added a second time. The null branch
    /// returns a fresh, initialized instance and does not store it.
    /// </summary>
    public static OpenServiceMng CreateNew(MainPlayerMng _mng)
    {
        if (GameCenter.openServiceMng == null)
        {
            OpenServiceMng mng = new OpenServiceMng();
            mng.Init(_mng);
            return mng;
        }
        else
        {
            GameCenter.openServiceMng.UnRegist(_mng);
            GameCenter.openServiceMng.Init(_mng);

            return GameCenter.openServiceMng;
        }
    }


    /// <summary>
    /// The order matters here. The lists are rebuilt first and the handlers registered next, and
    /// only then are the timer requests sent, so any reply finds its handler and a populated list.
    /// The entourage subscription is skipped if GameCenter.entourageMng is null at this point.
    /// </summary>
    private void Init(MainPlayerMng _mng)
    {
        openLevelInfoList.Clear();
        openWarfareInfoList.Clear();
        openHeroInfoList.Clear();
        openGsInfoList.Clear();

        InitOpenLevelInfoList(_mng);
        InitWarfareInfoList(_mng);
        InitHeroRankInfoList(_mng);
        InitOpenGSRankInfoList(_mng);

        // Handler for the overall timer. The four ids below cover the countdown, the activity
        // data, claim results and the warfare win notice.
        MsgHander.Regist(53847, S2C_GotWholeOpenServiceTimes);

        MsgHander.Regist(53833, S2C_GotOpenServiceTimes);
        MsgHander.Regist(53834, S2C_GotOpenServiceInfo);
        MsgHander.Regist(53835, S2C_GotReceiveReward);
        MsgHander.Regist(53836, S2C_GotWarfareWinInfo);

        C2S_ReqOpenServiceWholeTimer();
        C2S_ReqOpenServiceTimer();
        _mng.MainPlayerInfo.OnBaseUpdate += AskPlayerLevelRewardData;
        if (GameCenter.entourageMng != null)
        {
            GameCenter.entourageMng.OnEntourageEvent += EntourageEventRef;
        }
    }

    /// <summary>
    /// Builds one entry per config row, in the order the table's Values yield them, and passes the
    /// main player's Prof to each constructor.
    /// </summary>
    protected void InitOpenLevelInfoList(MainPlayerMng _mng)
    {
        FDictionary carnivalLevelRefConfigTable = ConfigMng.Instance.GetCarnivalLevelRefTable();
        foreach (CarnivalLevelRef currCarnivallRef in carnivalLevelRefConfigTable.Values)
        {
            OpenServiceInfo info = new OpenServiceInfo(currCarnivallRef, _mng.MainPlayerInfo.Prof);
            if (info != null) openLevelInfoList.Add(info);
        }
    }

    /// <summary>
    /// Same pattern as the level list, using the warfare config table and OpenServiceWarfareInfo.
    /// </summary>
    protected void InitWarfareInfoList(MainPlayerMng _mng)
    {
        FDictionary carnivalWarfareRefConfigTable = ConfigMng.Instance.GetCarnivalWarfareRefTable();
        foreach (CarnivalWarfareRef currCarnivallRef in carnivalWarfareRefConfigTable.Values)
        {
            OpenServiceWarfareInfo info = new OpenServiceWarfareInfo(currCarnivallRef, _mng.MainPlayerInfo.Prof);
            if (info != null) openWarfareInfoList.Add(info);
        }
    }

    /// <summary>
    /// Same pattern again, using the hero config table and OpenServiceHeroInfo.
    /// </summary>
    protected void InitHeroRankInfoList(MainPlayerMng _mng)
    {
        FDictionary carnivalHeroRefConfigTable = ConfigMng.Instance.GetCarnivalHeroRefTable();
        foreach (CarnivalHeroRef currCarnivallRef in carnivalHeroRefConfigTable.Values)
        {
            OpenServiceHeroInfo info = new OpenServiceHeroInfo(currCarnivallRef, _mng.MainPlayerInfo.Prof);
            if (info != null) openHeroInfoList.Add(info);
        }
    }

    /// <summary>
    /// Same pattern again, using the group fight value config table and OpenServiceGsInfo.
    /// </summary>
    protected void InitOpenGSRankInfoList(MainPlayerMng _mng)
    {
        FDictionary carnivalGSRefConfigTable = ConfigMng.Instance.GetCarnivalGsRefTable();
        foreach (CarnivalGsRef currCarnivallRef in carnivalGSRefConfigTable.Values)
        {
            OpenServiceGsInfo info = new OpenServiceGsInfo(currCarnivallRef, _mng.MainPlayerInfo.Prof);
            if (info != null) openGsInfoList.Add(info);
        }
    }

    /// <summary>
    /// Reverses Init's subscriptions. The player's OnBaseUpdate handler is removed from the _mng
    /// passed in here, so that should be the same manager given to the earlier Init.
    /// </summary>
    void UnRegist(MainPlayerMng _mng)
    {
        _mng.MainPlayerInfo.OnBaseUpdate -= AskPlayerLevelRewardData;
        MsgHander.UnRegist(53847, S2C_GotWholeOpenServiceTimes);

        MsgHander.UnRegist(53833, S2C_GotOpenServiceTimes);
        MsgHander.UnRegist(53834, S2C_GotOpenServiceInfo);
        MsgHander.UnRegist(53835, S2C_GotReceiveReward);
        MsgHander.UnRegist(53836, S2C_GotWarfareWinInfo);
        if (GameCenter.entourageMng != null)
        {
            GameCenter.entourageMng.OnEntourageEvent -= EntourageEventRef;
        }
    }

    /// <summary>
    /// Stores the time from the reply and notifies listeners. Any other message type fails the cast
    /// and is ignored.
    /// </summary>
    protected void S2C_GotWholeOpenServiceTimes(Pt _info)
    {
        pt_open_svr_time_limit_d257 msg = _info as pt_open_svr_time_limit_d257;
        if (msg != null)
        {
            OpenServiceWholeTimes = msg.time;
            if (OnOpenServiceWholeTimerEvent != null)
            {
                OnOpenServiceWholeTimerEvent();
            }
        }
    }

    /// <summary>
    /// Data requests go out only when the time is positive. For example, time 0 stores 0 and sends
    /// no requests, but OnOpenServiceTimerEvent still fires, so listeners learn about every reply.
    /// </summary>
    protected void S2C_GotOpenServiceTimes(Pt _info)
    {
        pt_open_svr_five_day_time_d249 msg = _info as pt_open_svr_five_day_time_d249;
        if (msg != null)
        {
            OpenServiceTimes = msg.time;
            if (OpenServiceTimes > 0)
            {
                C2S_ReqOpenServiceInfo(OpenServiceType.Level);
                C2S_ReqOpenServiceInfo(OpenServiceType.Warfare);
                C2S_ReqOpenServiceInfo(OpenServiceType.Hero);
                C2S_ReqOpenServiceInfo(OpenServiceType.Gs);
            }
            if (OnOpenServiceTimerEvent != null)
            {
                OnOpenServiceTimerEvent();
            }
        }
    }

    /// <summary>
    /// Dispatches on msg.sort cast to OpenServiceType, and sorts outside the four cases do nothing.
    /// Warfare carries only a state, while the other three also carry a rank and ranked rows. Row i
    /// goes to the entry with ID i+2, so datas[0] maps to ID 2 and datas[2] to ID 4. The list must
    /// therefore hold an entry for each of those IDs, because Find returns null otherwise.
    /// </summary>
    protected void S2C_GotOpenServiceInfo(Pt _info)
    {
        pt_open_svr_five_day_data_d24a msg = _info as pt_open_svr_five_day_data_d24a;
        if (msg != null)
        {
            switch ((OpenServiceType)msg.sort)
            {
                case OpenServiceType.Warfare:
                    WarfareState = (OpenServiceReward)msg.prize_stat;
                    UpdateRefRedPoint(OpenServiceType.Warfare);

                    if (OnOpenWarfareUpdate != null)
                    {
                        OnOpenWarfareUpdate();
                    }
                    break;
                case OpenServiceType.Level:
                    LevelState = (OpenServiceReward)msg.prize_stat;
                    LevelMyRank = msg.rank;

                    for (int i = 0; i < msg.datas.Count; i++)
                    {
                        int id = i + 2;
                        openLevelInfoList.Find(info => info.ID == id).UpdataRewardState(id, msg.datas[i].name, (int)msg.datas[i].data);
                    }
                    //等级排行刷新红点
                    UpdateRefRedPoint(OpenServiceType.Level);

                    if (OnOpenLevelUpdate != null)
                    {
                        OnOpenLevelUpdate();
                    }
                    break;
                case OpenServiceType.Hero:
                    HeroState = (OpenServiceReward)msg.prize_stat;
                    HeroMyRank = msg.rank;

                    for (int i = 0; i < msg.datas.Count; i++)
                    {
                        int id = i + 2;
                        // The hero rows also pass ent_name, which the level and fight value
                        // updates do not.
                        openHeroInfoList.Find(info => info.ID == id).UpdataRewardState(id, msg.datas[i].name, msg.datas[i].ent_name, (int)msg.datas[i].data);
                    }

                    UpdateRefRedPoint(OpenServiceType.Hero);

                    if (OnOpenHeroUpdate != null)
                    {
                        OnOpenHeroUpdate();
                    }
                    break;
                case OpenServiceType.Gs:
                    GsState = (OpenServiceReward)msg.prize_stat;
                    GsMyRank = msg.rank;

                    for (int i = 0; i < msg.datas.Count; i++)
                    {
                        int id = i + 2;
                        openGsInfoList.Find(info => info.ID == id).UpdataRewardState(id, msg.datas[i].name, (int)msg.datas[i].data);
                    }

                    UpdateRefRedPoint(OpenServiceType.Gs);

                    if (OnOpenGsUpdate != null)
                    {
                        OnOpenGsUpdate();
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// For every sort, the handler sets the state to HasReceive and takes the reward list from a
    /// fixed entry: ID 3 for warfare and ID 1 for the rest. It sets the inventory gift type, then
    /// plays the box only when the current stage is a PlayGameStage. The red point is recomputed
    /// after the state change, so it ends false.
    /// </summary>
    protected void S2C_GotReceiveReward(Pt _info)
    {
        pt_open_svr_five_day_reward_d24b msg = _info as pt_open_svr_five_day_reward_d24b;
        if (msg != null)
        {
            switch ((OpenServiceType)msg.sort)
            {
                case OpenServiceType.Warfare:
                    WarfareState = OpenServiceReward.HasReceive;
                    OpenServiceWarfareInfo warfareInfo = openWarfareInfoList.Find(temp => temp.ID == 3);
                    GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
                    PlayGameStage stageWarfare = GameCenter.curGameStage as PlayGameStage;
                    if (stageWarfare != null)
                        stageWarfare.RandomBoxReward(warfareInfo.RewardList);

                    UpdateRefRedPoint(OpenServiceType.Warfare);
                    if (OnReceiveOpenWarfareUpdate != null)
                    {
                        OnReceiveOpenWarfareUpdate();
                    }
                    break;
                case OpenServiceType.Level:
                    LevelState = OpenServiceReward.HasReceive;
                    OpenServiceInfo levelInfo = openLevelInfoList.Find(temp => temp.ID == 1);
                    GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
                    PlayGameStage stageLevel = GameCenter.curGameStage as PlayGameStage;
                    if (stageLevel != null)
                        stageLevel.RandomBoxReward(levelInfo.RewardList);

                    UpdateRefRedPoint(OpenServiceType.Level);

                    if (OnReceiveOpenLevelUpdate != null)
                    {
                        OnReceiveOpenLevelUpdate();
                    }
                    break;
                case OpenServiceType.Hero:
                    HeroState = OpenServiceReward.HasReceive;
                    OpenServiceHeroInfo heroInfo = openHeroInfoList.Find(temp => temp.ID == 1);
                    GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
                    PlayGameStage stageHero = GameCenter.curGameStage as PlayGameStage;
                    if (stageHero != null)
                        stageHero.RandomBoxReward(heroInfo.RewardList);

                    UpdateRefRedPoint(OpenServiceType.Hero);

                    if (OnReceiveOpenHeroUpdate != null)
                    {
                        OnReceiveOpenHeroUpdate();
                    }
                    break;
                case OpenServiceType.Gs:
                    GsState = OpenServiceReward.HasReceive;
                    OpenServiceGsInfo gsInfo = openGsInfoList.Find(temp => temp.ID == 1);
                    GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
                    PlayGameStage stageGs = GameCenter.curGameStage as PlayGameStage;
                    if (stageGs != null)
                        stageGs.RandomBoxReward(gsInfo.RewardList);

                    UpdateRefRedPoint(OpenServiceType.Gs);
                    if (OnReceivOpenGsUpdate != null)
                    {
                        OnReceivOpenGsUpdate();
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// The message fields are not read. Any such message sets warfare to NoReceive, which turns the
    /// warfare red point on.
    /// </summary>
    protected void S2C_GotWarfareWinInfo(Pt _info)
    {
        pt_open_svr_five_day_camp_d24c msg = _info as pt_open_svr_five_day_camp_d24c;
        if (msg != null)
        {
            WarfareState = OpenServiceReward.NoReceive;
            UpdateRefRedPoint(OpenServiceType.Warfare);
        }
    }

    /// <summary>
    /// Sends a bare action request with code 76 and no payload.
    /// </summary>
    public void C2S_ReqOpenServiceWholeTimer()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = 76;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Sends a bare action request with code 62 and no payload.
    /// </summary>
    public void C2S_ReqOpenServiceTimer()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = 62;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Uses action 63 with the activity's enum value widened to ulong. S2C_GotOpenServiceTimes
    /// calls this once for each of the four types.
    /// </summary>
    public void C2S_ReqOpenServiceInfo(OpenServiceType _type)
    {
        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.action = 63;
        pt.data = (ulong)(int)_type;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Sends nothing if the entry is null or the bag lacks room for its RewardList, and the caller
    /// gets no signal in either case. The entry is used only for this check, and the request
    /// carries the fixed code 2.
    /// </summary>
    public void C2S_AskGetLevelReward(OpenServiceInfo _info)
    {
        if (_info == null) return;
        if (!GameCenter.inventoryMng.JugeBagIsEnough(_info.RewardList)) return;

        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.action = 61;
        pt.data = 2;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Same checks as the level claim, but the request carries the fixed code 1.
    /// </summary>
    public void C2S_AskGetWarfareReward(OpenServiceWarfareInfo _info)
    {
        if (_info == null) return;
        if (!GameCenter.inventoryMng.JugeBagIsEnough(_info.RewardList)) return;

        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.action = 61;
        pt.data = 1;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Same checks again, with the fixed code 3.
    /// </summary>
    public void C2S_AskGetHerolReward(OpenServiceHeroInfo _info)
    {
        if (_info == null) return;
        if (!GameCenter.inventoryMng.JugeBagIsEnough(_info.RewardList)) return;

        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.action = 61;
        pt.data = 3;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Same checks again, with the fixed code 4.
    /// </summary>
    public void C2S_AskGetGsReward(OpenServiceGsInfo _info)
    {
        if (_info == null) return;
        if (!GameCenter.inventoryMng.JugeBagIsEnough(_info.RewardList)) return;
        
        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.action = 61;
        pt.data = 4;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Returns true from level 55 upward, so 55 gives true and 54 gives false. It reads
    /// GameCenter.mainPlayerMng, not the manager passed to Init.
    /// </summary>
    public bool IsLevelEnough
    {
        get
        {
            bool state = false;
            if (GameCenter.mainPlayerMng.MainPlayerInfo.Level >= 55) state = true;
            return state;
        }
    }

    /// <summary>
    /// Returns true as soon as one entourage member is active with a CurStarNum of 4 or more, for
    /// example an active 5-star member. GameCenter.entourageMng must be set whenever this is read.
    /// </summary>
    public bool HasFourStarHero
    {
        get
        {   
            bool state = false;
            foreach (EntourageInfo currInfo in GameCenter.entourageMng.EntourageDic.Values)
            {
                if (currInfo.CurStarNum >= 4 && currInfo.IsActive)
                {
                    state = true;
                    break;
                }
            }
            return state;
        }
    }

    /// <summary>
    /// Returns true when FightValue is at least 30000, so 29999 gives false.
    /// </summary>
    public bool IsGsEnough
    {
        get
        {
            bool state = false;
            if (GameCenter.mainPlayerMng.MainPlayerInfo.FightValue >= 30000) state = true;
            return state;
        }
    }

    //服务器自动推送的玩家信息
    void AskPlayerLevelRewardData(ActorBaseTag tag, int value, bool _fromAbility)
    {
        // Runs only while OpenServiceTimes is positive, so updates before the countdown reply (-1)
        // or after it reaches 0 are ignored. A Level tag recomputes the level red point and a
        // FightValue tag recomputes the group fight value red point. Other tags change nothing.
        if (OpenServiceTimes > 0)
        {
            if (tag == ActorBaseTag.Level)
            {
                UpdateRefRedPoint(OpenServiceType.Level);
            }

            if (tag == ActorBaseTag.FightValue)
            {
                UpdateRefRedPoint(OpenServiceType.Gs);
            }
        }
    }

    //随从事件
    void EntourageEventRef(int _i)
    {
        // The event argument is not read. Any entourage event recomputes the hero red point while
        // the countdown is positive.
        if (OpenServiceTimes > 0)
        {
            UpdateRefRedPoint(OpenServiceType.Hero);
        }
    }

    /// <summary>
    /// For warfare, the flag is simply whether the state is NoReceive. For the other three,
    /// NoReceive shows the flag only if the matching threshold check passes, and HasReceive clears
    /// it. Any other state leaves the previous flag unchanged for those three. For example, with
    /// LevelState NoReceive and the player at level 60 the flag is true, and after a claim reply
    /// sets HasReceive it becomes false.
    /// </summary>
    private void UpdateRefRedPoint(OpenServiceType _type)
    {
        switch (_type)
        {
            case OpenServiceType.Warfare:
                if (WarfareState == OpenServiceReward.NoReceive)
                {
                    WarfareOpenServiceRed = true;
                }
                else if (WarfareState == OpenServiceReward.HasReceive)
                {
                    WarfareOpenServiceRed = false;
                }
                else if (WarfareState == OpenServiceReward.Cannot)
                {
                    WarfareOpenServiceRed = false;
                }
                break;
            case OpenServiceType.Level:
                if (LevelState == OpenServiceReward.NoReceive)
                {
                    if (IsLevelEnough)
                    {
                        LevelOpenServiceRed = true;
                    }
                    else
                    {
                        LevelOpenServiceRed = false;
                    }
                }
                else if (LevelState == OpenServiceReward.HasReceive)
                {
                    LevelOpenServiceRed = false;
                }
                break;
            case OpenServiceType.Hero:
                if (HeroState == OpenServiceReward.NoReceive)
                {
                    if (HasFourStarHero)
                    {
                        HeroOpenServiceRed = true;
                    }
                    else
                    {
                        HeroOpenServiceRed = false;
                    }
                }
                else if (HeroState == OpenServiceReward.HasReceive)
                {
                    HeroOpenServiceRed = false;
                }
                break;
            case OpenServiceType.Gs:
                if (GsState == OpenServiceReward.NoReceive)
                {
                    if (IsGsEnough)
                    {
                        GsOpenServiceRed = true;
                    }
                    else
                    {
                        GsOpenServiceRed = false;
                    }
                }
                else if (GsState == OpenServiceReward.HasReceive)
                {
                    GsOpenServiceRed = false;
                }
                break;
        }

        // Fires after every recompute, even when no flag changed, so listeners can refresh all
        // four flags at once.
        if (OnOpenServiceRedPointUpdate != null)
        {
            OnOpenServiceRedPointUpdate();
        }
    }
}
