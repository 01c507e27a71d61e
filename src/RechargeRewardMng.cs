/*
 * Tracks the player's recharge reward activities on the client. It covers the first-charge
 * rewards, the six server-sorted charge activities (week, month, login, grow, continue, days), the
 * GM recharge events (single, repeat, gift, exchange, festival login) and the continue-recharge
 * table, and it rebuilds red-point lists from them. CreateNew either builds a fresh instance or
 * resets the one held by GameCenter. Init fills the config-derived lists, zeroes all counters,
 * subscribes to level changes, registers one handler per server message id and then sends the
 * opening requests. Each S2C handler casts the packet, stores its fields, recomputes the matching
 * red-point list and then raises an Action for the UI. Most C2S methods check bag space or
 * resources first and return without sending when the check fails.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;
using UnityEngine;
using XLua;

/// <summary>
/// XLua attributes: Hotfix lets Lua patch this class's methods, and LuaCallCSharp exposes its
/// members to Lua scripts.
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class RechargeRewardMng
{
    /// <summary>
    /// Window type set and read by outside code through the property; neither Init nor UnRegist
    /// resets it, so it survives a CreateNew reset.
    /// </summary>
    protected RechargeRewardWndType chargeRewardWndType;
    public RechargeRewardWndType ChargeRewardWndType
    {
        get
        {
            return chargeRewardWndType;
        }
        set
        {
            chargeRewardWndType = value;
        }
    }

    /// <summary>
    /// Starts true, and Init and UnRegist set it back to true; nothing else in this class changes
    /// it, so any other value comes from outside code through the property.
    /// </summary>
    protected bool firstInto = true;
    public bool FirstInto
    {
        get
        {
            return firstInto;
        }
        set
        {
            firstInto = value;
        }
    }

    /// <summary>
    /// One FirstChargeInfo per first-charge config row, built for the player's profession by
    /// InitFirstChargeInfoList; S2C_FirstReceiveSucc searches it by id to find the rewards to show.
    /// </summary>
    public List<FirstChargeInfo> firstChargeList = new List<FirstChargeInfo>();

    /// <summary>
    /// Set from the recharge_time field of each first-charge packet and zeroed by Init and
    /// UnRegist.
    /// </summary>
    protected int chargeTimes;
    public int ChargeTimes
    {
        get
        {
            return chargeTimes;
        }
        set
        {
            chargeTimes = value;
        }
    }
    /// <summary>
    /// Set from recharge_draw_id of the first-charge packet; zero until that packet arrives.
    /// </summary>
    protected int chargeFirstID;
    public int ChargeFirstID
    {
        get
        {
            return chargeFirstID;
        }
        set
        {
            chargeFirstID = value;
        }
    }
    /// <summary>
    /// Set from recharge_draw_state of the first-charge packet; zero until that packet arrives.
    /// </summary>
    protected int firstRewardState;
    public int FirstRewardState
    {
        get
        {
            return firstRewardState;
        }
        set
        {
            firstRewardState = value;
        }
    }
    /// <summary>
    /// Raised by S2C_FirstChargeItem after ChargeTimes, ChargeFirstID and FirstRewardState are all
    /// updated, so listeners read a consistent set.
    /// </summary>
    public System.Action OnFirstChargeEvent;

    /// <summary>
    /// Raised by S2C_FirstReceiveSucc after the reward box is triggered, including when the current
    /// stage is not a PlayGameStage and no box is shown.
    /// </summary>
    public System.Action OnFirstSuccUpdate;

    /// <summary>
    /// Eighteen fields, three per charge activity. Sort holds the server sort code and stays 0
    /// until an entry for that activity arrives, Reach holds the server's schedule value and Reward
    /// the server's reward value. The red-point and can-get methods skip an activity while its Sort
    /// is 0.
    /// </summary>
    protected int weekSort;
    protected int weekReach;
    protected int weekReward;
    protected int monthSort;
    protected int monthReach;
    protected int monthReward;
    protected int loginRedSort;
    protected int loginRedReach;
    protected int loginRedReward;
    protected int growSort;
    protected int growReach;
    protected int growReward;
    protected int continueSort;
    protected int continueReach;
    protected int continueReward;
    protected int daysSort;
    protected int daysReach;
    protected int daysReward;
    /// <summary>
    /// The properties below are plain accessors over the eighteen fields; S2C_GetRewardSeverData
    /// and S2C_GotReward write through them, and Init and UnRegist zero them.
    /// </summary>
    public int WeekSort
    {
        get
        {
            return weekSort;
        }
        set
        {
            weekSort = value;
        }
    }
    public int WeekReach
    {
        get
        {
            return weekReach;
        }
        set
        {
            weekReach = value;
        }
    }
    public int WeekReward
    {
        get
        {
            return weekReward;
        }
        set
        {
            weekReward = value;
        }
    }
    public int MonthSort
    {
        get
        {
            return monthSort;
        }
        set
        {
            monthSort = value;
        }
    }
    public int MonthReach
    {
        get
        {
            return monthReach;
        }
        set
        {
            monthReach = value;
        }
    }
    public int MonthReward
    {
        get
        {
            return monthReward;
        }
        set
        {
            monthReward = value;
        }
    }
    public int LoginRedSort
    {
        get
        {
            return loginRedSort;
        }
        set
        {
            loginRedSort = value;
        }
    }
    public int LoginRedReach
    {
        get
        {
            return loginRedReach;
        }
        set
        {
            loginRedReach = value;
        }
    }
    public int LoginRedReward
    {
        get
        {
            return loginRedReward;
        }
        set
        {
            loginRedReward = value;
        }
    }
    public int GrowSort
    {
        get
        {
            return growSort;
        }
        set
        {
            growSort = value;
        }
    }
    public int GrowReach
    {
        get
        {
            return growReach;
        }
        set
        {
            growReach = value;
        }
    }
    public int GrowReward
    {
        get
        {
            return growReward;
        }
        set
        {
            growReward = value;
        }
    }
    public int ContinueSort
    {
        get
        {
            return continueSort;
        }
        set
        {
            continueSort = value;
        }
    }
    public int ContinueReach
    {
        get
        {
            return continueReach;
        }
        set
        {
            continueReach = value;
        }
    }
    public int ContinueReward
    {
        get
        {
            return continueReward;
        }
        set
        {
            continueReward = value;
        }
    }
    public int DaysSort
    {
        get
        {
            return daysSort;
        }
        set
        {
            daysSort = value;
        }
    }
    public int DaysReach
    {
        get
        {
            return daysReach;
        }
        set
        {
            daysReach = value;
        }
    }
    public int DaysReward
    {
        get
        {
            return daysReward;
        }
        set
        {
            daysReward = value;
        }
    }

    /// <summary>
    /// OnRechargeRewardEvent follows a full activity list from S2C_GetRewardSeverData;
    /// OnReceiveEvent follows a single claimed-reward update from S2C_GotReward.
    /// </summary>
    public System.Action OnRechargeRewardEvent;
    public System.Action OnReceiveEvent;

    /// <summary>
    /// Config-derived lists rebuilt by Init. The count and red-point loops walk them by index, and
    /// UpdateFirstRewardCanGet stops at the first entry past the reached Day or Level, so its
    /// result depends on the order the config table yields.
    /// </summary>
    public List<ChargeLoginRewardInfo> chargeLoginRedList = new List<ChargeLoginRewardInfo>();
    public List<ChargeGrowInfo> chargeGrowList = new List<ChargeGrowInfo>();
    public List<RechargeDayInfo> rechargeDayList = new List<RechargeDayInfo>();

    /// <summary>
    /// Raised after the matching GM info object has been created or updated and, for single, repeat
    /// and gift, after the red-point lists are recomputed.
    /// </summary>
    public System.Action OnSingleChargeInfo;
    public System.Action OnRepeatChargeInfo;
    public System.Action OnGiftChargeInfo;
    public System.Action OnExchangeInfo;
    public System.Action OnFestivalLoginInfo;

    /// <summary>
    /// Start and end times from the open-activity packet, cast to int; an endTime of 0 also empties
    /// continueRechargeDic.
    /// </summary>
    public int openTime;
    public int endTime;

    /// <summary>
    /// Continue-recharge entries keyed by their diamond value. S2C_GetContinueRecharge inserts or
    /// overwrites them, S2C_GetOpenActivity clears them when endTime is 0, and Init clears them;
    /// UnRegist leaves them alone.
    /// </summary>
    protected FDictionary continueRechargeDic = new FDictionary();
    public FDictionary ContinueRechargeDic
    {
        get
        {
            return continueRechargeDic;
        }
    }
    /// <summary>
    /// Raised by S2C_GetOpenActivity after openTime and endTime are stored, whether or not the
    /// dictionary was cleared.
    /// </summary>
    public System.Action UpdateOpenActivity;

    /// <summary>
    /// Returns the manager to keep in GameCenter. With no existing instance it builds and
    /// initialises a new one. Otherwise it first unregisters the existing one from the given player
    /// manager and then runs Init on it again, so handlers and the OnBaseUpdate subscription are
    /// removed before they are added again.
    /// </summary>
    public static RechargeRewardMng CreateNew(MainPlayerMng _mng)
    {
        if (GameCenter.rechargeRewardMng == null)
        {
            RechargeRewardMng newMng = new RechargeRewardMng();
            newMng.Init(_mng);
            return newMng;
        }
        else
        {
            GameCenter.rechargeRewardMng.UnRegist(_mng);
            GameCenter.rechargeRewardMng.Init(_mng);
            return GameCenter.rechargeRewardMng;
        }
    }

    /// <summary>
    /// Resets all state and starts data flow. It clears and rebuilds the four config lists for the
    /// player's profession, zeroes every counter, empties the red-point lists and the continue
    /// dictionary, hooks level changes, registers message handlers, and only then sends the opening
    /// requests, so each reply finds its handler in place.
    /// </summary>
    protected void Init(MainPlayerMng _mng)
    {
        // Clearing first keeps a repeated Init on a reused instance from appending a second copy
        // of every config row.
        firstChargeList.Clear();
        chargeLoginRedList.Clear();
        chargeGrowList.Clear();
        rechargeDayList.Clear();
        InitFirstChargeInfoList(_mng);
        InitChargeLoginRedInfoList(_mng);
        InitChargeGrowInfoList(_mng);
        InitRechargeDayInfoList(_mng);

        // The same values a newly constructed instance has, so a reset instance and a fresh one
        // start identical.
        FirstInto = true;
        ChargeTimes = 0;
        ChargeFirstID = 0;
        FirstRewardState = 0;
        WeekSort = 0;
        WeekReach = 0;
        WeekReward = 0;
        MonthSort = 0;
        MonthReach = 0;
        MonthReward = 0;
        LoginRedSort = 0;
        LoginRedReach = 0;
        LoginRedReward = 0;
        GrowSort = 0;
        GrowReach = 0;
        GrowReward = 0;
        ContinueSort = 0;
        ContinueReach = 0;
        ContinueReward = 0;
        DaysSort = 0;
        DaysReach = 0;
        DaysReward = 0;
        weekRedPoint.Clear();
        monthRedPoint.Clear();
        loginRedPoint.Clear();
        growRedPoint.Clear();
        continueRedPoint.Clear();
        dayRedPoint.Clear();

        singleRedPoint.Clear();
        repeatRedPoint.Clear();
        dayChargeRedPoint.Clear();
        daySpendRedPoint.Clear();
        allChargeRedPoint.Clear();
        allSpendRedPoint.Clear();
        continueRechargeDic.Clear();

        // Each base-attribute change reaches AskPlayerLevelRewardData, which re-requests data only
        // for level changes; UnRegist removes this same delegate.
        _mng.MainPlayerInfo.OnBaseUpdate += AskPlayerLevelRewardData;

        // Each message id is bound to one handler; UnRegist removes exactly the same id and
        // handler pairs.
        MsgHander.Regist(53579, S2C_FirstChargeItem);
        MsgHander.Regist(53585, S2C_FirstReceiveSucc);

        MsgHander.Regist(57628, S2C_GetRewardSeverData);
        MsgHander.Regist(57629, S2C_GotReward);

        MsgHander.Regist(54018, S2C_GotSingleRecharge);
        MsgHander.Regist(54019, S2C_GotRepeatRecharge);
        MsgHander.Regist(54020, S2C_GotGiftRecharge);
        MsgHander.Regist(54023, S2C_ReceiveSingleRecharge);
        MsgHander.Regist(54024, S2C_ReceiveRepeatRecharge);
        MsgHander.Regist(54025, S2C_ReceiveGiftRecharge);
        MsgHander.Regist(54026, S2C_GotExchangeInfo);
        MsgHander.Regist(54027, S2C_ReceiveExchange);
        MsgHander.Regist(54028, S2C_GotFestivalLoginInfo);
        MsgHander.Regist(54029, S2C_ReceiveFestivalLogin);
        MsgHander.Regist(53852, S2C_GetContinueRecharge);
        MsgHander.Regist(53853, S2C_GetOpenActivity);

        // Requests charge-activity, single, repeat, gift, open-activity, exchange and festival
        // data. Continue-recharge entries are not requested here; C2S_AskContinueRechargeInfo must
        // be called for them.
        C2S_AskGetRewardInfo();
        C2S_RequestSingleRecharge();
        C2S_RequestRepeatRecharge();
        C2S_RequestGiftRecharge();
        C2S_RequestOpenActivity();
        C2S_RequestExchangeData();
        C2S_RequestFestivalData();
    }

    /// <summary>
    /// Wraps every ChargeFirstRef in the first-charge config table in a FirstChargeInfo built with
    /// the player's profession, in the order the table's values enumerate.
    /// </summary>
    protected void InitFirstChargeInfoList(MainPlayerMng _mng)
    {
        FDictionary tempDictionary=ConfigMng.Instance.GetRechargeFirstRefTable();
        foreach (ChargeFirstRef tempRef in tempDictionary.Values)
        {
            FirstChargeInfo tmepNpcInfo = new FirstChargeInfo(tempRef, _mng.MainPlayerInfo.Prof);
            if (tmepNpcInfo != null)
            {
                firstChargeList.Add(tmepNpcInfo);
            }
        }
    }

    /// <summary>
    /// Same pattern for the login-reward config table, filling chargeLoginRedList for the player's
    /// profession.
    /// </summary>
    protected void InitChargeLoginRedInfoList(MainPlayerMng _mng)
    {
        FDictionary tempDictionary = ConfigMng.Instance.GetRechargeLoginRefTable();
        foreach (ChargeLoginRedRewardRef tempRef in tempDictionary.Values)
        {
            ChargeLoginRewardInfo tmepNpcInfo = new ChargeLoginRewardInfo(tempRef, _mng.MainPlayerInfo.Prof);
            if (tmepNpcInfo != null)
            {
                chargeLoginRedList.Add(tmepNpcInfo);
            }
        }
    }

    /// <summary>
    /// Same pattern for the grow-reward config table, filling chargeGrowList for the player's
    /// profession.
    /// </summary>
    protected void InitChargeGrowInfoList(MainPlayerMng _mng)
    {
        FDictionary tempDictionary = ConfigMng.Instance.GetRechargeGrowRefTable();
        foreach (ChargeGrowRewardRef tempRef in tempDictionary.Values)
        {
            ChargeGrowInfo tmepNpcInfo = new ChargeGrowInfo(tempRef, _mng.MainPlayerInfo.Prof);
            if (tmepNpcInfo != null)
            {
                chargeGrowList.Add(tmepNpcInfo);
            }
        }
    }

    /// <summary>
    /// Same pattern for the days-reward config table, filling rechargeDayList, which the continue
    /// and days activities share.
    /// </summary>
    protected void InitRechargeDayInfoList(MainPlayerMng _mng)
    {
        FDictionary tempDictionary = ConfigMng.Instance.GetRechargeDaysRewardRefTable();
        foreach (RechargeDaysRewardRef tempRef in tempDictionary.Values)
        {
            RechargeDayInfo tmepNpcInfo = new RechargeDayInfo(tempRef, _mng.MainPlayerInfo.Prof);
            if (tmepNpcInfo != null)
            {
                rechargeDayList.Add(tmepNpcInfo);
            }
        }
    }

    /// <summary>
    /// Undoes Init's hooks: drops the OnBaseUpdate subscription, zeroes counters, clears the charge
    /// and GM red-point lists and unregisters every message handler. It leaves the config lists and
    /// continueRechargeDic in place for Init to handle.
    /// </summary>
    protected void UnRegist(MainPlayerMng _mng)
    {
        _mng.MainPlayerInfo.OnBaseUpdate -= AskPlayerLevelRewardData;

        FirstInto = true;
        ChargeTimes = 0;
        ChargeFirstID = 0;
        FirstRewardState = 0;
        WeekSort = 0;
        WeekReach = 0;
        WeekReward = 0;
        MonthSort = 0;
        MonthReach = 0;
        MonthReward = 0;
        LoginRedSort = 0;
        LoginRedReach = 0;
        LoginRedReward = 0;
        GrowSort = 0;
        GrowReach = 0;
        GrowReward = 0;
        ContinueSort = 0;
        ContinueReach = 0;
        ContinueReward = 0;
        DaysSort = 0;
        DaysReach = 0;
        DaysReward = 0;
        weekRedPoint.Clear();
        monthRedPoint.Clear();
        loginRedPoint.Clear();
        growRedPoint.Clear();
        continueRedPoint.Clear();
        dayRedPoint.Clear();
        singleRedPoint.Clear();
        repeatRedPoint.Clear();
        dayChargeRedPoint.Clear();
        daySpendRedPoint.Clear();
        allChargeRedPoint.Clear();
        allSpendRedPoint.Clear();

        MsgHander.UnRegist(53579, S2C_FirstChargeItem);
        MsgHander.UnRegist(53585, S2C_FirstReceiveSucc);

        MsgHander.UnRegist(57628, S2C_GetRewardSeverData);
        MsgHander.UnRegist(57629, S2C_GotReward);

        MsgHander.UnRegist(54018, S2C_GotSingleRecharge);
        MsgHander.UnRegist(54019, S2C_GotRepeatRecharge);
        MsgHander.UnRegist(54020, S2C_GotGiftRecharge);
        MsgHander.UnRegist(54023, S2C_ReceiveSingleRecharge);
        MsgHander.UnRegist(54024, S2C_ReceiveRepeatRecharge);
        MsgHander.UnRegist(54025, S2C_ReceiveGiftRecharge);
        MsgHander.UnRegist(54026, S2C_GotExchangeInfo);
        MsgHander.UnRegist(54027, S2C_ReceiveExchange);
        MsgHander.UnRegist(54028, S2C_GotFestivalLoginInfo);
        MsgHander.UnRegist(54029, S2C_ReceiveFestivalLogin);
        MsgHander.UnRegist(53852, S2C_GetContinueRecharge);
        MsgHander.UnRegist(53853, S2C_GetOpenActivity);

        // With these null, the next info packet of each kind constructs a new info object instead
        // of calling Update on the old one.
        curSingleRechargeInfo = null;
        curRepeatRechargeInfo = null;
        curGiftRechargeInfo = null;
        curExchangeInfo = null;
        curFestivalInfo = null;
    }

    /// <summary>
    /// Each stays null until the first packet of its kind arrives. UpdateRewardCanGet,
    /// UpdateGMchargeRedPoint and UpdateFestivalRewardCanGet read them directly, so those calls
    /// expect the matching packet to have been handled first.
    /// </summary>
    protected SingleRechargeInfo curSingleRechargeInfo;
    protected RepeatRechargeInfo curRepeatRechargeInfo;
    protected GiftRechargeInfo curGiftRechargeInfo;
    protected ExchangeInfo curExchangeInfo;
    protected FestivalInfo curFestivalInfo;
    public SingleRechargeInfo CurSingleRechargeInfo
    {
        get
        {
            return curSingleRechargeInfo;
        }
    }
    public RepeatRechargeInfo CurRepeatRechargeInfo
    {
        get
        {
            return curRepeatRechargeInfo;
        }
    }
    public GiftRechargeInfo CurGiftRechargeInfo
    {
        get
        {
            return curGiftRechargeInfo;
        }
    }

    public ExchangeInfo CurExchangeInfo
    {
        get
        {
            return curExchangeInfo;
        }
    }

    public FestivalInfo CurFestivalInfo
    {
        get
        {
            return curFestivalInfo;
        }
    }

    /// <summary>
    /// Copies the three first-charge values from the packet and notifies listeners; a packet of
    /// another type is ignored without raising the event.
    /// </summary>
    protected void S2C_FirstChargeItem(Pt _info)
    {
        pt_first_recharge_d14b pt = _info as pt_first_recharge_d14b;
        if (pt != null)
        {
            ChargeTimes = pt.recharge_time;
            ChargeFirstID = pt.recharge_draw_id;
            FirstRewardState = pt.recharge_draw_state;

            if (OnFirstChargeEvent != null)
            {
                OnFirstChargeEvent();
            }
        }
    }

    /// <summary>
    /// Handles a successful first-charge claim. When recharge_succeed_id is 2 it closes the
    /// CHARGEREWARD window first. It then looks up the FirstChargeInfo with that id and passes its
    /// reward list to the stage's reward box.
    /// </summary>
    protected void S2C_FirstReceiveSucc(Pt _info)
    {
        pt_first_extend_recharge_d151 pt = _info as pt_first_extend_recharge_d151;
        if (pt != null)
        {
            if (pt.recharge_succeed_id == 2)
            {
                GameCenter.uIMng.ReleaseGUI(GUIType.CHARGEREWARD);
            }

            // Compares against FirstChargeInfo.id after casting the packet id to int.
            FirstChargeInfo rewardInfo = firstChargeList.Find((temp) => { return temp.id == (int)pt.recharge_succeed_id; });
            // Every reward-box path in this class sets gifttype to EffctCommon just before
            // RandomBoxReward.
            GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
            // The box is shown only while the current stage is a PlayGameStage; in any other stage
            // this step is skipped and the event below still fires.
            PlayGameStage curGame = GameCenter.curGameStage as PlayGameStage;
            if (curGame != null)
            {
                curGame.RandomBoxReward(rewardInfo.rewardList);
            }
            if (OnFirstSuccUpdate != null)
            {
                OnFirstSuccUpdate();
            }
        }
    }

    /// <summary>
    /// Applies the full charge-activity list. Each entry's sort code (1 to 6) selects which Sort,
    /// Reach and Reward triple it fills, and sort codes outside 1 to 6 are skipped. For example, an
    /// entry with sort 3, schedule 5 and reward 2 sets LoginRedSort 3, LoginRedReach 5 and
    /// LoginRedReward 2, then recomputes that red-point list with reward 2.
    /// </summary>
    protected void S2C_GetRewardSeverData(Pt _pt)
    {
        pt_ret_charge_active_e11c pt = _pt as pt_ret_charge_active_e11c;
        if (pt != null)
        {
            int listCount = pt.rewards.Count;
            if (listCount > 0)
            {
                for (int i = 0; i < listCount; i++)
                {
                    charge_active tempSchedule = pt.rewards[i];

                    // The triple is stored before UpdateChargeRedPoint because its login, grow,
                    // continue and days cases read the Sort and Reach properties rather than the
                    // packet.
                    if (tempSchedule.sort == 1)
                    {
                        WeekSort = tempSchedule.sort;
                        WeekReach = tempSchedule.schedule;
                        WeekReward = tempSchedule.reward;
                        UpdateChargeRedPoint((ChargeRewardType)tempSchedule.sort, tempSchedule.reward);
                    }
                    else if (tempSchedule.sort == 2)
                    {
                        MonthSort = tempSchedule.sort;
                        MonthReach = tempSchedule.schedule;
                        MonthReward = tempSchedule.reward;
                        UpdateChargeRedPoint((ChargeRewardType)tempSchedule.sort, tempSchedule.reward);
                    }
                    else if (tempSchedule.sort == 3)
                    {
                        LoginRedSort = tempSchedule.sort;
                        LoginRedReach = tempSchedule.schedule;
                        LoginRedReward = tempSchedule.reward;
                        UpdateChargeRedPoint((ChargeRewardType)tempSchedule.sort, tempSchedule.reward);
                    }
                    else if (tempSchedule.sort == 4)
                    {
                        GrowSort = tempSchedule.sort;
                        GrowReach = tempSchedule.schedule;
                        GrowReward = tempSchedule.reward;
                        UpdateChargeRedPoint((ChargeRewardType)tempSchedule.sort, tempSchedule.reward);
                    }
                    else if (tempSchedule.sort == 5)
                    {
                        ContinueSort = tempSchedule.sort;
                        ContinueReach = tempSchedule.schedule;
                        ContinueReward = tempSchedule.reward;
                        UpdateChargeRedPoint((ChargeRewardType)tempSchedule.sort, tempSchedule.reward);
                    }
                    else if (tempSchedule.sort == 6)
                    {
                        DaysSort = tempSchedule.sort;
                        DaysReach = tempSchedule.schedule;
                        DaysReward = tempSchedule.reward;
                        UpdateChargeRedPoint((ChargeRewardType)tempSchedule.sort, tempSchedule.reward);
                    }
                }
            }
            // Raised whenever the packet type matches, even if the list was empty and nothing
            // changed.
            if (OnRechargeRewardEvent != null)
            {
                OnRechargeRewardEvent();
            }
        }
    }

    /// <summary>
    /// Applies one claimed-reward update. The packet has no schedule, so each Reach keeps its
    /// previous value and only Sort and Reward change. For sorts 3 to 6 it also finds the claimed
    /// entry by id equal to pt.reward and shows its rewards; sorts 1 and 2 only update state and
    /// red points.
    /// </summary>
    protected void S2C_GotReward(Pt _info)
    {
        pt_update_charge_active_e11d pt = _info as pt_update_charge_active_e11d;
        if (pt != null)
        {
            if (pt.sort == 1)
            {
                WeekSort = pt.sort;
                WeekReward = pt.reward;
                UpdateChargeRedPoint((ChargeRewardType)pt.sort, pt.reward);
            }
            else if (pt.sort == 2)
            {
                MonthSort = pt.sort;
                MonthReward = pt.reward;
                UpdateChargeRedPoint((ChargeRewardType)pt.sort, pt.reward);
            }
            else if (pt.sort == 3)
            {
                LoginRedSort = pt.sort;
                LoginRedReward = pt.reward;
                UpdateChargeRedPoint((ChargeRewardType)pt.sort, pt.reward);
                // Finds the login entry whose id equals the new reward value and shows its reward
                // list.
                ChargeLoginRewardInfo rewardInfo = chargeLoginRedList.Find((temp) => { return temp.id == pt.reward; });
                GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
                PlayGameStage curGame = GameCenter.curGameStage as PlayGameStage;
                if (curGame != null)
                {
                    curGame.RandomBoxReward(rewardInfo.rewardList);
                }
            }
            else if (pt.sort == 4)
            {
                GrowSort = pt.sort;
                GrowReward = pt.reward;
                UpdateChargeRedPoint((ChargeRewardType)pt.sort, pt.reward);
                // Finds the grow entry whose id equals the new reward value and shows its reward
                // list.
                ChargeGrowInfo rewardInfo = chargeGrowList.Find((temp) => { return temp.id == pt.reward; });
                GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
                PlayGameStage curGame = GameCenter.curGameStage as PlayGameStage;
                if (curGame != null)
                {
                    curGame.RandomBoxReward(rewardInfo.rewardList);
                }
            }
            else if (pt.sort == 5)
            {
                ContinueSort = pt.sort;
                ContinueReward = pt.reward;
                UpdateChargeRedPoint((ChargeRewardType)pt.sort, pt.reward);
                // The continue activity has no list of its own, so its entry is looked up in
                // rechargeDayList by id.
                RechargeDayInfo rewardInfo = rechargeDayList.Find((temp) => { return temp.id == pt.reward; });
                GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
                PlayGameStage curGame = GameCenter.curGameStage as PlayGameStage;
                if (curGame != null)
                {
                    curGame.RandomBoxReward(rewardInfo.rewardList);
                }
            }
            else if (pt.sort == 6)
            {
                DaysSort = pt.sort;
                DaysReward = pt.reward;
                UpdateChargeRedPoint((ChargeRewardType)pt.sort, pt.reward);
                // The days activity also looks up its entry in rechargeDayList by id.
                RechargeDayInfo rewardInfo = rechargeDayList.Find((temp) => { return temp.id == pt.reward; });
                GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
                PlayGameStage curGame = GameCenter.curGameStage as PlayGameStage;
                if (curGame != null)
                {
                    curGame.RandomBoxReward(rewardInfo.rewardList);
                }
            }
            if (OnReceiveEvent != null)
            {
                OnReceiveEvent();
            }
        }
    }
    /// <summary>
    /// Scratch lists reused by the pick handlers. Each handler clears its list before checking the
    /// packet, so a mismatched packet still leaves the list empty.
    /// </summary>
    protected List<EquipmentInfo> receiveSingleList = new List<EquipmentInfo>();
    protected List<EquipmentInfo> receiveRepeatList = new List<EquipmentInfo>();
    protected List<EquipmentInfo> receiveGiftList = new List<EquipmentInfo>();
    protected List<EquipmentInfo> receiveExchangeList = new List<EquipmentInfo>();
    protected List<EquipmentInfo> receiveFestivalList = new List<EquipmentInfo>();

    /// <summary>
    /// Wraps the packet in SingleRechargeData and creates the info object on the first packet or
    /// updates the existing one. It then rebuilds singleRedPoint and notifies listeners.
    /// </summary>
    protected void S2C_GotSingleRecharge(Pt _info)
    {
        pt_single_recharge_info_d302 pt = _info as pt_single_recharge_info_d302;
        if (pt != null)
        {
            SingleRechargeData data = new SingleRechargeData(pt);
            if (curSingleRechargeInfo == null)
            {
                curSingleRechargeInfo = new SingleRechargeInfo(data);
            }
            else
            {
                curSingleRechargeInfo.Update(data);
            }
            UpdateGMchargeRedPoint(GmRechargeType.SingleRecharge);
            if (OnSingleChargeInfo != null)
            {
                OnSingleChargeInfo();
            }
        }
    }
    /// <summary>
    /// Same create-or-update pattern for the repeat event, followed by the repeat red point.
    /// </summary>
    protected void S2C_GotRepeatRecharge(Pt _info)
    {
        pt_repeat_recharge_info_d303 pt = _info as pt_repeat_recharge_info_d303;
        if (pt != null)
        {
            RepeatRechargeData data = new RepeatRechargeData(pt);
            if (curRepeatRechargeInfo == null)
            {
                curRepeatRechargeInfo = new RepeatRechargeInfo(data);
            }
            else
            {
                curRepeatRechargeInfo.Update(data);
            }
            UpdateGMchargeRedPoint(GmRechargeType.RepeatRecharge);
            if (OnRepeatChargeInfo != null)
            {
                OnRepeatChargeInfo();
            }
        }
    }
    /// <summary>
    /// One gift packet feeds four red-point lists (day charge, day spend, all charge, all spend),
    /// so GMchargeRedPiontEvent fires four times before OnGiftChargeInfo.
    /// </summary>
    protected void S2C_GotGiftRecharge(Pt _info)
    {
        pt_gift_recharge_info_d304 pt = _info as pt_gift_recharge_info_d304;
        if (pt != null)
        {
            GiftRechargeData data = new GiftRechargeData(pt);
            if (curGiftRechargeInfo == null)
            {
                curGiftRechargeInfo = new GiftRechargeInfo(data);
            }
            else
            {
                curGiftRechargeInfo.Update(data);
            }
            UpdateGMchargeRedPoint(GmRechargeType.DayCharge);
            UpdateGMchargeRedPoint(GmRechargeType.DaySpend);
            UpdateGMchargeRedPoint(GmRechargeType.AllCharge);
            UpdateGMchargeRedPoint(GmRechargeType.AllSpend);
            if (OnGiftChargeInfo != null)
            {
                OnGiftChargeInfo();
            }
        }
    }

    /// <summary>
    /// Converts each picked item's id and count from the packet into a PREVIEW EquipmentInfo and
    /// shows them in the reward box. No event is raised; refreshed state is expected through the
    /// single-recharge info packet.
    /// </summary>
    protected void S2C_ReceiveSingleRecharge(Pt _info)
    {
        pt_picked_single_recharge_d307 pt = _info as pt_picked_single_recharge_d307;
        receiveSingleList.Clear();
        if (pt != null)
        {
            for (int i = 0; i < pt.items.Count; i++)
            {
                int itemID = (int)pt.items[i].item_id;
                int itemNum = (int)pt.items[i].item_num;
                EquipmentInfo tempReward = new EquipmentInfo(itemID, itemNum, EquipmentBelongTo.PREVIEW);
                if (tempReward != null)
                {
                    receiveSingleList.Add(tempReward);
                }
            }
            GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
            PlayGameStage curGame = GameCenter.curGameStage as PlayGameStage;
            if (curGame != null)
            {
                curGame.RandomBoxReward(receiveSingleList);
            }
        }
    }

    /// <summary>
    /// Same conversion for items picked from the repeat event.
    /// </summary>
    protected void S2C_ReceiveRepeatRecharge(Pt _info)
    {
        pt_picked_repeat_recharge_d308 pt = _info as pt_picked_repeat_recharge_d308;
        receiveRepeatList.Clear();
        if (pt != null)
        {
            for (int i = 0; i < pt.items.Count; i++)
            {
                int itemID = (int)pt.items[i].item_id;
                int itemNum = (int)pt.items[i].item_num;
                EquipmentInfo tempReward = new EquipmentInfo(itemID, itemNum, EquipmentBelongTo.PREVIEW);
                if (tempReward != null)
                {
                    receiveRepeatList.Add(tempReward);
                }
            }
            GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
            PlayGameStage curGame = GameCenter.curGameStage as PlayGameStage;
            if (curGame != null)
            {
                curGame.RandomBoxReward(receiveRepeatList);
            }
        }
    }

    /// <summary>
    /// Same conversion for items picked from the gift event.
    /// </summary>
    protected void S2C_ReceiveGiftRecharge(Pt _info)
    {
        pt_picked_gift_recharge_d309 pt = _info as pt_picked_gift_recharge_d309;
        receiveGiftList.Clear();
        if (pt != null)
        {
            for (int i = 0; i < pt.items.Count; i++)
            {
                int itemID = (int)pt.items[i].item_id;
                int itemNum = (int)pt.items[i].item_num;
                EquipmentInfo tempReward = new EquipmentInfo(itemID, itemNum, EquipmentBelongTo.PREVIEW);
                if (tempReward != null)
                {
                    receiveGiftList.Add(tempReward);
                }
            }
            GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
            PlayGameStage curGame = GameCenter.curGameStage as PlayGameStage;
            if (curGame != null)
            {
                curGame.RandomBoxReward(receiveGiftList);
            }
        }
    }

    /// <summary>
    /// Create-or-update for exchange info. Exchange has no red-point list, so only OnExchangeInfo
    /// fires.
    /// </summary>
    protected void S2C_GotExchangeInfo(Pt _info)
    {
        pt_exchange_info_d30a pt = _info as pt_exchange_info_d30a;
        if (pt != null)
        {
            ExchangeData data = new ExchangeData(pt);
            if (curExchangeInfo == null)
            {
                curExchangeInfo = new ExchangeInfo(data);
            }
            else
            {
                curExchangeInfo.Update(data);
            }
            if (OnExchangeInfo != null)
            {
                OnExchangeInfo();
            }
        }
    }

    /// <summary>
    /// Same item conversion for exchanged items, shown in the reward box.
    /// </summary>
    protected void S2C_ReceiveExchange(Pt _info)
    {
        pt_picked_exchange_d30b pt = _info as pt_picked_exchange_d30b;
        receiveExchangeList.Clear();
        if (pt != null)
        {
            for (int i = 0; i < pt.items.Count; i++)
            {
                int itemID = (int)pt.items[i].item_id;
                int itemNum = (int)pt.items[i].item_num;
                EquipmentInfo tempReward = new EquipmentInfo(itemID, itemNum, EquipmentBelongTo.PREVIEW);
                if (tempReward != null)
                {
                    receiveExchangeList.Add(tempReward);
                }
            }
            GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
            PlayGameStage curGame = GameCenter.curGameStage as PlayGameStage;
            if (curGame != null)
            {
                curGame.RandomBoxReward(receiveExchangeList);
            }
        }
    }

    /// <summary>
    /// Create-or-update for festival login info, then the parameterless UpdateGMchargeRedPoint
    /// overload rebuilds festivalRedPoint.
    /// </summary>
    protected void S2C_GotFestivalLoginInfo(Pt _info)
    {
        pt_loginact_info_d30c pt = _info as pt_loginact_info_d30c;
        if (pt != null)
        {
            FestivalData data = new FestivalData(pt);
            if (curFestivalInfo == null)
            {
                curFestivalInfo = new FestivalInfo(data);
            }
            else
            {
                curFestivalInfo.Update(data);
            }
            UpdateGMchargeRedPoint();
            if (OnFestivalLoginInfo != null)
            {
                OnFestivalLoginInfo();
            }
        }
    }

    /// <summary>
    /// Same item conversion for festival login rewards.
    /// </summary>
    protected void S2C_ReceiveFestivalLogin(Pt _info)
    {
        pt_picked_loginact_d30d pt = _info as pt_picked_loginact_d30d;
        receiveFestivalList.Clear();
        if (pt != null)
        {
            for (int i = 0; i < pt.items.Count; i++)
            {
                int itemID = (int)pt.items[i].item_id;
                int itemNum = (int)pt.items[i].item_num;
                EquipmentInfo tempReward = new EquipmentInfo(itemID, itemNum, EquipmentBelongTo.PREVIEW);
                if (tempReward != null)
                {
                    receiveFestivalList.Add(tempReward);
                }
            }
            GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
            PlayGameStage curGame = GameCenter.curGameStage as PlayGameStage;
            if (curGame != null)
            {
                curGame.RandomBoxReward(receiveFestivalList);
            }
        }
    }

    /// <summary>
    /// Stores the activity's start and end times. An end time of 0 empties continueRechargeDic so
    /// stale entries are not shown, and UpdateOpenActivity fires in every case.
    /// </summary>
    protected void S2C_GetOpenActivity(Pt _info)
    {
        pt_gm_continu_recharge_close_d25d pt = _info as pt_gm_continu_recharge_close_d25d;
        openTime = (int)pt.start_time;
        endTime = (int)pt.end_time;
        if (endTime == 0)
        {
            continueRechargeDic.Clear();
        }
        if (UpdateOpenActivity != null)
        {
            UpdateOpenActivity();
        }
    }

    /// <summary>
    /// Inserts or overwrites continue-recharge entries keyed by diamond, so a later entry with an
    /// equal diamond value replaces the earlier one. For example, entries with diamond 100 and then
    /// 100 again leave only the second. Entries missing from the packet keep their old values.
    /// </summary>
    protected void S2C_GetContinueRecharge(Pt _info)
    {
        pt_gm_continu_recharge_d25c pt = _info as pt_gm_continu_recharge_d25c;
        if (pt != null)
        {
            for (int i = 0; i < pt.data.Count; i++)
            {
                GMContinueRechargeData temp = new GMContinueRechargeData(pt.data[i]);
                if (!continueRechargeDic.ContainsKey(temp.diamond))
                {
                    continueRechargeDic.Add(temp.diamond, temp);
                }
                else
                {
                    continueRechargeDic[temp.diamond] = temp;
                }
            }
            if (updateContinueRecharge != null)
            {
                updateContinueRecharge();
            }
        }
    }

    /// <summary>
    /// Raised after S2C_GetContinueRecharge has merged a packet into continueRechargeDic.
    /// </summary>
    public System.Action updateContinueRecharge;

    /// <summary>
    /// 玩家请求充值
    /// </summary>
    public void C2S_RequestRecharge()
    {
        // Sends an action-only packet; no local state changes here.
        pt_action_d002 pt = new pt_action_d002();
        pt.action = (int)ClienAction.actCliRechargeAskForBusiness;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// 玩家再次购买首充
    /// </summary>
    public void C2S_RequestFirstAgain(FirstChargeInfo _info)
    {
        // Returns without sending when the info is null or the bag cannot take its reward list;
        // otherwise sends action 1215 with the entry's ID.
        if(_info == null)
        {
            return;
        }
        if(!GameCenter.inventoryMng.JugeBagIsEnough(_info.rewardList))
        {
            return;
        }
        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.action = 1215;
        pt.data = (ulong)_info.ID;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// OnBaseUpdate handler hooked by Init. Only the Level tag triggers anything; it then
    /// re-requests the charge-activity, single, repeat and gift data, which can change with level.
    /// </summary>
    public void AskPlayerLevelRewardData(ActorBaseTag tag, int value, bool _fromAbility)
    {
        if (tag == ActorBaseTag.Level)
        {
            C2S_AskGetRewardInfo();
            C2S_RequestSingleRecharge();
            C2S_RequestRepeatRecharge();
            C2S_RequestGiftRecharge();
        }
    }

    /// <summary>
    /// Asks for the charge-activity list that arrives in S2C_GetRewardSeverData.
    /// </summary>
    public void C2S_AskGetRewardInfo()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = (int)ClienAction.actConfirmActReward;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// 领取本周领奖
    /// </summary>
    public void C2S_AskGetWeek()
    {
        // Week and month claims carry no entry id, so data_Two is 0.
        pt_action_two_int_d012 pt = new pt_action_two_int_d012();
        pt.action = (int)ClienAction.actGetActReward;
        pt.data_One = (int)ChargeRewardType.Week;
        pt.data_Two = 0;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// 领取本月领奖
    /// </summary>
    public void C2S_AskGetMonth()
    {
        pt_action_two_int_d012 pt = new pt_action_two_int_d012();
        pt.action = (int)ClienAction.actGetActReward;
        pt.data_One = (int)ChargeRewardType.Month;
        pt.data_Two = 0;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Claims a login reward by entry ID; returns without sending when the info is null or the bag
    /// cannot hold its rewards.
    /// </summary>
    public void C2S_AskGetRedReward(ChargeLoginRewardInfo _info)
    {
        if (_info == null)
        {
            return;
        }
        if (!GameCenter.inventoryMng.JugeBagIsEnough(_info.rewardList))
        {
            return;
        }
        pt_action_two_int_d012 pt = new pt_action_two_int_d012();
        pt.action = (int)ClienAction.actGetActReward;
        pt.data_One = (int)ChargeRewardType.ChargeLoginReward;
        pt.data_Two = (ulong)_info.ID;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Claims a grow reward by entry ID under the same null and bag-space checks.
    /// </summary>
    public void C2S_AskGetGrowReward(ChargeGrowInfo _info)
    {
        if (_info == null)
        {
            return;
        }
        if (!GameCenter.inventoryMng.JugeBagIsEnough(_info.rewardList))
        {
            return;
        }
        pt_action_two_int_d012 pt = new pt_action_two_int_d012();
        pt.action = (int)ClienAction.actGetActReward;
        pt.data_One = (int)ChargeRewardType.ChargeGrowReward;
        pt.data_Two = (ulong)_info.ID;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Claims a days reward by RechargeDayInfo ID under the same null and bag-space checks.
    /// </summary>
    public void C2S_AskGetDaysReward(RechargeDayInfo _info)
    {
        if (_info == null)
        {
            return;
        }
        if (!GameCenter.inventoryMng.JugeBagIsEnough(_info.rewardList))
        {
            return;
        }
        pt_action_two_int_d012 pt = new pt_action_two_int_d012();
        pt.action = (int)ClienAction.actGetActReward;
        pt.data_One = (int)ChargeRewardType.DaysCharge;
        pt.data_Two = (ulong)_info.ID;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// The continue claim also takes a RechargeDayInfo, matching S2C_GotReward's lookup of sort 5
    /// in rechargeDayList.
    /// </summary>
    public void C2S_AskGetContinueReward(RechargeDayInfo _info)
    {
        if (_info == null)
        {
            return;
        }
        if (!GameCenter.inventoryMng.JugeBagIsEnough(_info.rewardList))
        {
            return;
        }
        pt_action_two_int_d012 pt = new pt_action_two_int_d012();
        pt.action = (int)ClienAction.actGetActReward;
        pt.data_One = (int)ChargeRewardType.ContinueReward;
        pt.data_Two = (ulong)_info.ID;
        NetMsgMng.SendMsg(pt);
    }

    public void C2S_RequestSingleRecharge()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = (int)ClienAction.actCliSingleRecharge;
        NetMsgMng.SendMsg(pt);
    }

    public void C2S_RequestRepeatRecharge()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = (int)ClienAction.actCliRepeateRecharge;
        NetMsgMng.SendMsg(pt);
    }

    public void C2S_RequestGiftRecharge()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = (int)ClienAction.actCliGiftRecharge;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Checks bag space against the given list before sending the pick request with the entry id.
    /// </summary>
    public void C2S_RequestReceiveSingleReward(int _id, List<EquipmentInfo> list)
    {
        if (!GameCenter.inventoryMng.JugeBagIsEnough(list))
        {
            return;
        }
        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.action = (int)ClienAction.actCliPickSingleRewards;
        pt.data = (ulong)_id;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Checks free slots as BagSumNum minus BagItemNum instead of a reward list. For example, 60
    /// slots with 58 used gives 2 free, so a listCount of 3 shows client message 18 and sends
    /// nothing.
    /// </summary>
    public void C2S_RequestReceiveRepeatReward(int _id, int listCount)
    {
        if (GameCenter.inventoryMng.BagSumNum - GameCenter.inventoryMng.BagItemNum < listCount)
        {
            GameCenter.messageMng.AddClientMsg(18);
            return;
        }
        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.action = (int)ClienAction.actCliPickRepeateRewards;
        pt.data = (ulong)_id;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// _type goes in data_One and _id in data_Two, after the bag-space check on the given list.
    /// </summary>
    public void C2S_RequestReceiveGiftReward(int _type,int _id, List<EquipmentInfo> list)
    {
        if (!GameCenter.inventoryMng.JugeBagIsEnough(list))
        {
            return;
        }
        pt_action_two_int_d012 pt = new pt_action_two_int_d012();
        pt.action = (int)ClienAction.actCliPickGiftRewards;
        pt.data_One = (ulong)_type;
        pt.data_Two = (ulong)_id;
        NetMsgMng.SendMsg(pt);
    }

    public void C2S_RequestExchangeData()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = (int)ClienAction.actCliExchangeEntry;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Checks every cost item before sending. Items whose config has a nonzero serverResId are
    /// counted as player resources; other configured items are counted from the bag; diamonds are
    /// counted as diamonds plus bound diamonds. An item with no config that is not a diamond counts
    /// as 0. The first shortfall shows MainTainExChangeFail and nothing is sent. For example, a
    /// cost of 500 diamonds with 300 plus 250 bound passes.
    /// </summary>
    public void C2S_RequestReceiveExchangeReward(int _id, List<item_list> list)
    {
        for(int i =0; i < list.Count; i++)
        {
            int resCount = 0;
            EquipmentRef TEMPEquip_c = ConfigMng.Instance.GetEquipmentRef((int)list[i].item_id);
            if (TEMPEquip_c != null)
            {
                if (TEMPEquip_c.serverResId != 0)
                {
                    resCount = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource((ActorBaseTag)TEMPEquip_c.serverResId);
                }
                else
                {
                    resCount = GameCenter.inventoryMng.GetNumberByType((int)list[i].item_id);
                }
            }

            if (list[i].item_id == (uint)ItemType.Diamond)
            {
                resCount = GameCenter.mainPlayerMng.MainPlayerInfo.DiamondCount + GameCenter.mainPlayerMng.MainPlayerInfo.BindDiamondCount;
            }
            if (resCount < (int)list[i].item_num)
            {
                GameCenter.messageMng.AddClientMsg((int)TipType.MainTainExChangeFail);
                return;
            }
        }
        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.action = (int)ClienAction.actCliExchange;
        pt.data = (ulong)_id;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Asks for the festival login data handled by S2C_GotFestivalLoginInfo.
    /// </summary>
    public void C2S_RequestFestivalData()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = (int)ClienAction.actCliLoginGiftEntry;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Sends the festival claim with the entry id in data_One and the double flag in data_Two,
    /// after the bag-space check.
    /// </summary>
    public void C2S_RequestReceiveFestivalReward(int _id,int _isDouble, List<EquipmentInfo> list)
    {
        if (!GameCenter.inventoryMng.JugeBagIsEnough(list))
        {
            return;
        }
        pt_action_two_int_d012 pt = new pt_action_two_int_d012();
        pt.action = (int)ClienAction.actCliLoginGiftRecive;
        pt.data_One = (ulong)_id;
        pt.data_Two = (ulong)_isDouble;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// The reply to this request lands in S2C_GetOpenActivity.
    /// </summary>
    public void C2S_RequestOpenActivity()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = (int)ClienAction.actCliGetLimitActConf;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Asks for continue-recharge entries; Init does not send this, so callers must.
    /// </summary>
    public void C2S_AskContinueRechargeInfo()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = (int)ClienAction.actCliRechargeGetInfo;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Claims a continue-recharge reward by id with no bag-space check.
    /// </summary>
    public void C2S_RequestContinueRechargeReward(int _id)
    {
        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.action = (int)ClienAction.actCliRechargeRewards;
        pt.data = (ulong)_id;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// 获取天领奖可领个数
    /// </summary>
    public int UpdateFirstRewardCanGet(ChargeRewardType _type)
    {
        int currentCount = 0;
        if (_type == ChargeRewardType.ChargeLoginReward)
        {
            if (LoginRedSort != 0)
            {
                for (int i = 0; i < chargeLoginRedList.Count; i++)
                {
                    if (chargeLoginRedList[i].Day <= LoginRedReach)
                    {
                        if (chargeLoginRedList[i].ID > LoginRedReward)
                        {
                            return currentCount;
                        }
                    }
                    else
                    {
                        return currentCount;
                    }
                    currentCount++;
                }
            }
        }
        if (_type == ChargeRewardType.ChargeGrowReward)
        {
            if (GrowSort != 0)
            {
                for (int i = 0; i < chargeGrowList.Count; i++)
                {
                    if (chargeGrowList[i].Level <= GrowReach)
                    {
                        if (chargeGrowList[i].ID > GrowReward)
                        {
                            return currentCount;
                        }
                    }
                    else
                    {
                        return currentCount;
                    }
                    currentCount++;
                }
            }
        }
        if (_type == ChargeRewardType.ContinueReward)
        {
            if (ContinueSort != 0)
            {
                // Starts at index 1 and stops before the last entry, so the count is an offset
                // from entry 1 and entries 0 and Count-1 never take part.
                for (int i = 1; i < rechargeDayList.Count - 1; i++)
                {
                    if (rechargeDayList[i].Days <= ContinueReach)
                    {
                        if (rechargeDayList[i].ID > ContinueReward)
                        {
                            return currentCount;
                        }
                    }
                    else
                    {
                        return currentCount;
                    }
                    currentCount++;
                }
            }
        }
        return currentCount;
    }


    /// <summary>
    /// Per-activity red-point lists. Week and month hold a single 1 marker when unclaimed, and
    /// login, grow, continue and days hold the IDs of claimable entries. UI code reads them through
    /// the getters and treats a non-empty list as a red point.
    /// </summary>
    protected List<int> weekRedPoint = new List<int>();
    protected List<int> monthRedPoint = new List<int>();
    protected List<int> loginRedPoint = new List<int>();
    protected List<int> growRedPoint = new List<int>();
    protected List<int> continueRedPoint = new List<int>();
    protected List<int> dayRedPoint = new List<int>();
    public List<int> WeekRedPoint
    {
        get
        {
            return weekRedPoint;
        }
    }
    public List<int> MonthRedPoint
    {
        get
        {
            return monthRedPoint;
        }
    }
    public List<int> LoginRedPoint
    {
        get
        {
            return loginRedPoint;
        }
    }
    public List<int> GrowRedPoint
    {
        get
        {
            return growRedPoint;
        }
    }
    public List<int> ContinueRedPoint
    {
        get
        {
            return continueRedPoint;
        }
    }
    public List<int> DayRedPoint
    {
        get
        {
            return dayRedPoint;
        }
    }
    /// <summary>
    /// Raised after every UpdateChargeRedPoint call, whichever type was rebuilt.
    /// </summary>
    public System.Action ChargeRewardRedPiontEvent;
    /// <summary>
    /// 获取可领数量
    /// </summary>
    protected void UpdateChargeRedPoint(ChargeRewardType _type, int _reward)
    {
        switch (_type)
        {
            case ChargeRewardType.Week:
                weekRedPoint.Clear();
                // For week and month, a reward of 0 adds the 1 marker; any other reward leaves the
                // list empty.
                if (_reward == 0)
                {
                    weekRedPoint.Add(1);
                }
                break;
            case ChargeRewardType.Month:
                monthRedPoint.Clear();
                if (_reward == 0)
                {
                    monthRedPoint.Add(1);
                }
                break;
            case ChargeRewardType.ChargeLoginReward:
                loginRedPoint.Clear();
                if (LoginRedSort != 0)
                {
                    for (int i = 0; i < chargeLoginRedList.Count; i++)
                    {
                        if (chargeLoginRedList[i].Day <= LoginRedReach)
                        {
                            if (chargeLoginRedList[i].ID > _reward)
                            {
                                if (!loginRedPoint.Contains(chargeLoginRedList[i].ID))
                                {
                                    loginRedPoint.Add(chargeLoginRedList[i].ID);
                                }
                            }
                        }
                    }
                }
                break;
            case ChargeRewardType.ChargeGrowReward:
                growRedPoint.Clear();
                if (GrowSort != 0)
                {
                    for (int i = 0; i < chargeGrowList.Count; i++)
                    {
                        if (chargeGrowList[i].Level <= GrowReach)
                        {
                            if (chargeGrowList[i].ID > _reward)
                            {

                                if (!growRedPoint.Contains(chargeGrowList[i].ID))
                                {
                                    growRedPoint.Add(chargeGrowList[i].ID);
                                }
                            }
                        }
                    }
                }
                break;
            case ChargeRewardType.ContinueReward:
                continueRedPoint.Clear();
                if (ContinueSort != 0)
                {
                    // Uses the same index range as UpdateFirstRewardCanGet, leaving out the first
                    // and last rechargeDayList entries.
                    for (int i = 1; i < rechargeDayList.Count - 1; i++)
                    {
                        if (rechargeDayList[i].Days <= ContinueReach)
                        {
                            if (rechargeDayList[i].ID > _reward)
                            {
                                if (!continueRedPoint.Contains(rechargeDayList[i].ID))
                                {
                                    continueRedPoint.Add(rechargeDayList[i].ID);
                                }
                            }
                        }
                    }
                }
                break;
            case ChargeRewardType.DaysCharge:
                dayRedPoint.Clear();
                if (DaysSort != 0)
                {
                    // Only rechargeDayList entry 0 takes part. It is marked once DaysReach is at
                    // least 300 and _reward is 0.
                    if (300 <= DaysReach)
                    {
                        if (_reward == 0)
                        {
                            if (!dayRedPoint.Contains(rechargeDayList[0].ID))
                            {
                                dayRedPoint.Add(rechargeDayList[0].ID);
                            }
                        }
                    }
                }
                break;
        }
        if (ChargeRewardRedPiontEvent != null)
        {
            ChargeRewardRedPiontEvent();
        }
    }

    /// <summary>
    /// Returns the index of the first claimable GM entry, or 0 when none is claimable or the list
    /// is empty. For example, with thresholds [10, 50, 100], DayRecharge 60 and picked [1, 0, 0],
    /// it returns 1. For repeat it returns 0 when claimable and 1 otherwise. Any type other than
    /// the six handled here returns 0.
    /// </summary>
    public int UpdateRewardCanGet(GmRechargeType _type)
    {
        int currentCount = 0;
        if (_type == GmRechargeType.SingleRecharge)
        {
            for (int i = 0; i < curSingleRechargeInfo.SingleRechargeList.Count; i++)
            {
                // A single entry is claimable when it has been earned more times than picked and
                // picks remain under max_times.
                if (curSingleRechargeInfo.SingleRechargeList[i].get_times > curSingleRechargeInfo.SingleRechargeList[i].pick_times && curSingleRechargeInfo.SingleRechargeList[i].pick_times < curSingleRechargeInfo.SingleRechargeList[i].max_times)
                {
                    return currentCount;
                }
                currentCount++;
            }
            // The reset makes "nothing claimable" map to index 0 rather than one past the end.
            if (currentCount == curSingleRechargeInfo.SingleRechargeList.Count)
            {
                currentCount = 0;
            }
        }
        if (_type == GmRechargeType.RepeatRecharge)
        {
            if (curRepeatRechargeInfo.ClientNum > curRepeatRechargeInfo.PickTimes && curRepeatRechargeInfo.PickTimes < curRepeatRechargeInfo.RepeatTimes)
            {
                return currentCount;
            }
            else
            {
                currentCount++;
            }
        }
        if (_type == GmRechargeType.DayCharge)
        {
            for (int i = 0; i < curGiftRechargeInfo.DayRechargeList.Count; i++)
            {
                if (curGiftRechargeInfo.DayRecharge >= curGiftRechargeInfo.DayRechargeList[i].starNum && curGiftRechargeInfo.DayRechargeList[i].picked == 0)
                {
                    return currentCount;
                }
                currentCount++;
            }
            if (currentCount == curGiftRechargeInfo.DayRechargeList.Count)
            {
                currentCount = 0;
            }
        }
        if (_type == GmRechargeType.DaySpend)
        {
            for (int i = 0; i < curGiftRechargeInfo.DaySpendList.Count; i++)
            {
                if (curGiftRechargeInfo.DaySpend >= curGiftRechargeInfo.DaySpendList[i].starNum && curGiftRechargeInfo.DaySpendList[i].picked == 0)
                {
                    return currentCount;
                }
                currentCount++;
            }
            if (currentCount == curGiftRechargeInfo.DaySpendList.Count)
            {
                currentCount = 0;
            }
        }
        if (_type == GmRechargeType.AllCharge)
        {
            for (int i = 0; i < curGiftRechargeInfo.AllRechargeList.Count; i++)
            {
                if (curGiftRechargeInfo.AllRecharge >= curGiftRechargeInfo.AllRechargeList[i].starNum && curGiftRechargeInfo.AllRechargeList[i].picked == 0)
                {
                    return currentCount;
                }
                currentCount++;
            }
            if (currentCount == curGiftRechargeInfo.AllRechargeList.Count)
            {
                currentCount = 0;
            }
        }
        if (_type == GmRechargeType.AllSpend)
        {
            for (int i = 0; i < curGiftRechargeInfo.AllSpendList.Count; i++)
            {
                if (curGiftRechargeInfo.AllSpend >= curGiftRechargeInfo.AllSpendList[i].starNum && curGiftRechargeInfo.AllSpendList[i].picked == 0)
                {
                    return currentCount;
                }
                currentCount++;
            }
            if (currentCount == curGiftRechargeInfo.AllSpendList.Count)
            {
                currentCount = 0;
            }
        }
        return currentCount;
    }

    /// <summary>
    /// GM red-point lists. singleRedPoint holds entry type values, repeatRedPoint holds a 1 marker,
    /// and the four gift lists hold the starNum thresholds reached but not yet picked.
    /// </summary>
    protected List<int> singleRedPoint = new List<int>();
    protected List<int> repeatRedPoint = new List<int>();
    protected List<int> dayChargeRedPoint = new List<int>();
    protected List<int> daySpendRedPoint = new List<int>();
    protected List<int> allChargeRedPoint = new List<int>();
    protected List<int> allSpendRedPoint = new List<int>();
    public List<int> SingleRedPoint
    {
        get
        {
            return singleRedPoint;
        }
    }
    public List<int> RepeatRedPoint
    {
        get
        {
            return repeatRedPoint;
        }
    }
    public List<int> DayChargeRedPoint
    {
        get
        {
            return dayChargeRedPoint;
        }
    }
    public List<int> DaySpendRedPoint
    {
        get
        {
            return daySpendRedPoint;
        }
    }
    public List<int> AllChargeRedPoint
    {
        get
        {
            return allChargeRedPoint;
        }
    }
    public List<int> AllSpendRedPoint
    {
        get
        {
            return allSpendRedPoint;
        }
    }
    /// <summary>
    /// Raised after every UpdateGMchargeRedPoint(type) call, so a gift packet triggers it four
    /// times in a row.
    /// </summary>
    public System.Action GMchargeRedPiontEvent;
    /// <summary>
    /// 获取GM奖励红点
    /// </summary>
    protected void UpdateGMchargeRedPoint(GmRechargeType _type)
    {
        switch (_type)
        {
            case GmRechargeType.SingleRecharge:
                singleRedPoint.Clear();
                if (curSingleRechargeInfo.HasStart != 0)
                {
                    for (int i = 0; i < curSingleRechargeInfo.SingleRechargeList.Count; i++)
                    {
                        if (curSingleRechargeInfo.SingleRechargeList[i].get_times > curSingleRechargeInfo.SingleRechargeList[i].pick_times && curSingleRechargeInfo.SingleRechargeList[i].pick_times < curSingleRechargeInfo.SingleRechargeList[i].max_times)
                        {
                            // The type value is added once even if several entries share it.
                            if (!singleRedPoint.Contains((int)curSingleRechargeInfo.SingleRechargeList[i].type))
                            {
                                singleRedPoint.Add((int)curSingleRechargeInfo.SingleRechargeList[i].type);
                            }
                        }
                    }
                }
                break;
            case GmRechargeType.RepeatRecharge:
                repeatRedPoint.Clear();
                if (curRepeatRechargeInfo.HasStart != 0)
                {
                    if (curRepeatRechargeInfo.ClientNum > curRepeatRechargeInfo.PickTimes && curRepeatRechargeInfo.PickTimes < curRepeatRechargeInfo.RepeatTimes)
                    {
                        repeatRedPoint.Add(1);
                    }
                }
                break;
            case GmRechargeType.DayCharge:
                dayChargeRedPoint.Clear();
                if (curGiftRechargeInfo.HasStart != 0)
                {
                    for (int i = 0; i < curGiftRechargeInfo.DayRechargeList.Count; i++)
                    {
                        if (curGiftRechargeInfo.DayRecharge >= curGiftRechargeInfo.DayRechargeList[i].starNum && curGiftRechargeInfo.DayRechargeList[i].picked == 0)
                        {
                            if (!dayChargeRedPoint.Contains((int)curGiftRechargeInfo.DayRechargeList[i].starNum))
                            {
                                dayChargeRedPoint.Add((int)curGiftRechargeInfo.DayRechargeList[i].starNum);
                            }
                        }
                    }
                }
                break;
            case GmRechargeType.DaySpend:
                daySpendRedPoint.Clear();
                if (curGiftRechargeInfo.HasStart != 0)
                {
                    for (int i = 0; i < curGiftRechargeInfo.DaySpendList.Count; i++)
                    {
                        if (curGiftRechargeInfo.DaySpend >= curGiftRechargeInfo.DaySpendList[i].starNum && curGiftRechargeInfo.DaySpendList[i].picked == 0)
                        {
                            if (!daySpendRedPoint.Contains((int)curGiftRechargeInfo.DaySpendList[i].starNum))
                            {
                                daySpendRedPoint.Add((int)curGiftRechargeInfo.DaySpendList[i].starNum);
                            }
                        }
                    }
                }
                break;
            case GmRechargeType.AllCharge:
                allChargeRedPoint.Clear();
                if (curGiftRechargeInfo.HasStart != 0)
                {
                    for (int i = 0; i < curGiftRechargeInfo.AllRechargeList.Count; i++)
                    {
                        if (curGiftRechargeInfo.AllRecharge >= curGiftRechargeInfo.AllRechargeList[i].starNum && curGiftRechargeInfo.AllRechargeList[i].picked == 0)
                        {
                            if (!allChargeRedPoint.Contains((int)curGiftRechargeInfo.AllRechargeList[i].starNum))
                            {
                                allChargeRedPoint.Add((int)curGiftRechargeInfo.AllRechargeList[i].starNum);
                            }
                        }
                    }
                }
                break;
            case GmRechargeType.AllSpend:
                allSpendRedPoint.Clear();
                if (curGiftRechargeInfo.HasStart != 0)
                {
                    for (int i = 0; i < curGiftRechargeInfo.AllSpendList.Count; i++)
                    {
                        if (curGiftRechargeInfo.AllSpend >= curGiftRechargeInfo.AllSpendList[i].starNum && curGiftRechargeInfo.AllSpendList[i].picked == 0)
                        {
                            if (!allSpendRedPoint.Contains((int)curGiftRechargeInfo.AllSpendList[i].starNum))
                            {
                                allSpendRedPoint.Add((int)curGiftRechargeInfo.AllSpendList[i].starNum);
                            }
                        }
                    }
                }
                break;
        }
        if (GMchargeRedPiontEvent != null)
        {
            GMchargeRedPiontEvent();
        }
    }

    /// <summary>
    /// Returns the index of the first festival entry that is claimable (day reached, not picked) or
    /// not yet reached; returns 0 when every entry is picked or the list is empty. For example,
    /// with LoginDays 2, types [1, 2, 3] and picked [1, 1, 0], it returns 2.
    /// </summary>
    public int UpdateFestivalRewardCanGet()
    {
        int currentCount = 0;
        for (int i = 0; i < curFestivalInfo.FestivalList.Count; i++)
        {
            if ((curFestivalInfo.FestivalList[i].type <= curFestivalInfo.LoginDays && curFestivalInfo.FestivalList[i].picked == 0) || curFestivalInfo.FestivalList[i].type > curFestivalInfo.LoginDays)
            {
                return currentCount;
            }
            else
            {
                currentCount++;
            }
        }
        if (currentCount == curFestivalInfo.FestivalList.Count)
        {
            currentCount = 0;
        }
        return currentCount;
    }
    /// <summary>
    /// Holds the type value (login day) of each claimable festival entry. It is rebuilt only by the
    /// parameterless UpdateGMchargeRedPoint.
    /// </summary>
    protected List<int> festivalRedPoint = new List<int>();
    public List<int> FestivalRedPoint
    {
        get
        {
            return festivalRedPoint;
        }
    }
    /// <summary>
    /// Festival red points raise their own event, separate from GMchargeRedPiontEvent.
    /// </summary>
    public System.Action GMfestivalRedPiontEvent;
    /// <summary>
    /// Overload for the festival list. It rebuilds festivalRedPoint from entries whose type is at
    /// most LoginDays and that are unpicked, and only while the festival info's HasStart is
    /// nonzero.
    /// </summary>
    protected void UpdateGMchargeRedPoint()
    {
        festivalRedPoint.Clear();
        if (curFestivalInfo.HasStart != 0)
        {
            for (int i = 0; i < curFestivalInfo.FestivalList.Count; i++)
            {
                if (curFestivalInfo.FestivalList[i].type <= curFestivalInfo.LoginDays && curFestivalInfo.FestivalList[i].picked == 0)
                {
                    if (!festivalRedPoint.Contains((int)curFestivalInfo.FestivalList[i].type))
                    {
                        festivalRedPoint.Add((int)curFestivalInfo.FestivalList[i].type);
                    }
                }
            }
        }
        if (GMfestivalRedPiontEvent != null)
        {
            GMfestivalRedPiontEvent();
        }
    }

}
