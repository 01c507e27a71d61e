/*
 * Keeps the client-side state of the seven-day sign-in, player-level and online-time reward lists,
 * builds each list from a config table, and keeps them in step with server packets. CreateNew runs
 * Init, which fills the lists, registers three packet handlers, subscribes to player base updates
 * and sends a check request for each of the three reward types. Replies reach
 * S2C_GetRewardSeverData, which marks claimed entries, pushes the server's progress value into
 * every entry of that list and re-sorts it by needed value; claim confirmations reach
 * S2C_GotSuccess. rewardState holds a claimable count per reward type, and a change to it raises
 * CommonRewardIsCanGetEvent.
 */
using st.net;
using System;
using System.Collections.Generic;
using UnityEngine;

public class CommonRewardMng
{
    protected RewardSystemType rewardSystemType = RewardSystemType.SevenDaysReward;
    /// <summary>
    /// Set from rewards_state whenever a seven-day packet arrives; reset to 0 by Init and UnRegist.
    /// </summary>
    protected int curLoginSevenDays;
    public Action OnGetSevenDaysDate;

    public List<SevenDaysRewardInfo> sevenDaysInfoList = new List<SevenDaysRewardInfo>();
    public List<PlayerLevelRewardInfo> playerLevelInfoList = new List<PlayerLevelRewardInfo>();
    public List<OnlineRewardInfo> onlineInfoList = new List<OnlineRewardInfo>();
    public List<ChargeRewardInfo> chargeInfoList = new List<ChargeRewardInfo>();
    /// <summary>
    /// Count of claimable entries per reward type, kept by UpdateRewardCanGetNum and read by
    /// UpdateFirstRewardCanGet.
    /// </summary>
    public Dictionary<RewardSystemType, int> rewardState = new Dictionary<RewardSystemType, int>();
    /// <summary>
    /// Cleared in Init and UnRegist together with rewardState.
    /// </summary>
    public Dictionary<RewardSystemType, int> firstReward = new Dictionary<RewardSystemType, int>();

    public Action GetOnlineDataEvent;
    public Action OnlineTimeIsEndEvent;
    public Action<SevenDaysRewardInfo> GetSevenDaysSuccessEvent;
    public Action<PlayerLevelRewardInfo> GetPlayerLevelSuccessEvent;
    public Action<OnlineRewardInfo> GetOnlineSuccessEvent;

    public Action CommonRewardIsCanGetEvent;
    public Action<int, int> OpenGameShare;
   
    public RewardSystemType RewardSystemTypeToggle { get { return rewardSystemType; } set { rewardSystemType = value; } }
    public int CurLoginSevenDays { get { return curLoginSevenDays; } set { curLoginSevenDays = value; } }

    /// <summary>
    /// Returns null when _mng is null. When GameCenter already holds an instance, that instance is
    /// reused: UnRegist runs first so the packet handlers and the OnBaseUpdate subscription are
    /// removed before Init adds them again, which keeps them from being attached twice.
    /// </summary>
    public static CommonRewardMng CreateNew(MainPlayerMng _mng)
    {
        if(null == _mng)
        {
            Debug.LogError("主角管理类为空，构造CommonRewardMng失败，程序：张三");
            return null;
        }
        if(null == GameCenter.commonRewardMng)
        {
            CommonRewardMng commonRewardMng = new CommonRewardMng();
            commonRewardMng.Init(_mng);
            return commonRewardMng;
        }
        else
        {
            GameCenter.commonRewardMng.UnRegist(_mng);
            GameCenter.commonRewardMng.Init(_mng);
            return GameCenter.commonRewardMng;
        }
    }

    /// <summary>
    /// Clears every list and dictionary before refilling them from config, so calling this again on
    /// a reused instance does not duplicate entries.
    /// </summary>
    private void Init(MainPlayerMng _mng)
    {
        sevenDaysInfoList.Clear();
        playerLevelInfoList.Clear();
        onlineInfoList.Clear();
        chargeInfoList.Clear();
        rewardState.Clear();
        firstReward.Clear();

        curLoginSevenDays = 0;
        synchroTime = 0;
        InitSevenDaysInfoList(_mng);
        InitPlayerLevelInfoList(_mng);
        InitOnlineInfoList(_mng);
        InitChargeInfoList();

        // Handlers are registered before the check requests below go out, so the replies to those
        // requests have a handler to reach.
        MsgHander.Regist(53537, S2C_GotSuccess);
        MsgHander.Regist(53538, S2C_GetRewardSeverData);
        MsgHander.Regist(53616, S2C_OpenShareGameWnd);

        // A level change triggers a fresh player-level check through AskPlayerLevelRewardData.
        _mng.MainPlayerInfo.OnBaseUpdate += AskPlayerLevelRewardData;
        //向服务器请求七日签到、玩家等级、在线的数据，充值的数据不用请求
        C2S_AskServerData(RewardSystemType.SevenDaysReward);
        C2S_AskServerData(RewardSystemType.PlayerLevelReward);
        C2S_AskServerData(RewardSystemType.OnlineReward);
        RewardSystemTypeToggle = RewardSystemType.SevenDaysReward;
    }

    /// <summary>
    /// Each entry is built from a config row together with the player's Prof, so the rewards can
    /// differ by that value; list order follows the table until the first server update sorts it.
    /// </summary>
    protected void InitSevenDaysInfoList(MainPlayerMng _mng)
    {
        FDictionary longDayTable = ConfigMng.Instance.GetDailyRewardRefTable();
        foreach (DailyRewardRef _ref in longDayTable.Values)
        {
            SevenDaysRewardInfo info = new SevenDaysRewardInfo(_ref, _mng.MainPlayerInfo.Prof);
            if(null != info)
            {
                sevenDaysInfoList.Add(info);
            }
        }
    }

    protected void InitPlayerLevelInfoList(MainPlayerMng _mng)
    {
        FDictionary  levelRewardTable = ConfigMng.Instance.GetLevelRewardTable();
        foreach (LevelRewardRef _ref in levelRewardTable.Values)
        {
            PlayerLevelRewardInfo info = new PlayerLevelRewardInfo(_ref, _mng.MainPlayerInfo.Prof);
            if (null != info)
            {
                playerLevelInfoList.Add(info);
            }
        }
    }

    protected void InitOnlineInfoList(MainPlayerMng _mng)
    {
        FDictionary onlineRewardTable = ConfigMng.Instance.GetOnlineRewardTable();
        foreach (OnlineRewardRef _ref in onlineRewardTable.Values)
        {
            OnlineRewardInfo info = new OnlineRewardInfo(_ref, _mng.MainPlayerInfo.Prof);
            if (null != info)
            {
                onlineInfoList.Add(info);
            }
        }
    }

    protected void InitChargeInfoList()
    {
    }

    /// <summary>
    /// Undoes the registrations made in Init and resets the counters, but leaves the reward lists
    /// filled; Init clears them when it runs next.
    /// </summary>
    private void UnRegist(MainPlayerMng _mng)
    {
        _mng.MainPlayerInfo.OnBaseUpdate -= AskPlayerLevelRewardData;
        MsgHander.UnRegist(53537, S2C_GotSuccess);
        MsgHander.UnRegist(53538, S2C_GetRewardSeverData);
        MsgHander.UnRegist(53616, S2C_OpenShareGameWnd);
        rewardState.Clear();
        firstReward.Clear();

        curLoginSevenDays = 0;
        RewardSystemTypeToggle = RewardSystemType.SevenDaysReward;
    }
    /// <summary>
    /// 请求奖励系统打包数据
    /// </summary>
    protected void S2C_GetRewardSeverData(st.net.NetBase.Pt _pt)
    {
        // rewards_type selects which list the packet updates; a value that is none of the three
        // types is ignored.
        pt_rewards_return_d122 _pt1 = _pt as pt_rewards_return_d122;
        switch ((RewardSystemType)_pt1.rewards_type)
        {
            case RewardSystemType.SevenDaysReward:
                UpdateSevenDaysData(_pt1);
                break;
            case RewardSystemType.PlayerLevelReward:
                UpdatePlayerLevelData(_pt1);
                break;
            case RewardSystemType.OnlineReward:
                UpdateOnlineData(_pt1);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// rewards_state serves both as the login-day count and as the progress value given to every
    /// entry, so entries compare themselves against the same number.
    /// </summary>
    protected void UpdateSevenDaysData(pt_rewards_return_d122 _pt)
    {
        //更新解包数据
        int state = _pt.rewards_state;
        curLoginSevenDays = _pt.rewards_state;
        // The first pass marks each day the server reports as received; the second pass updates
        // progress for all entries, including those not in the received list.
        for (int i = 0; i < _pt.rewards_receive_list.Count; i++)
        {
            int days = (int)_pt.rewards_receive_list[i].rewards_id;
            sevenDaysInfoList.Find(info => info.Days == days).UpdataServerData();
        }
        for (int i = 0; i < sevenDaysInfoList.Count; i++) 
        {
            sevenDaysInfoList[i].UpdataServerDataValue(state);
        }
        // Sorting happens before OnGetSevenDaysDate fires, so listeners see the list in ascending
        // needValue order.
        sevenDaysInfoList.Sort(InfoSort);

        if(null != OnGetSevenDaysDate)
        {
            OnGetSevenDaysDate();
        }
    }

    protected void UpdatePlayerLevelData(pt_rewards_return_d122 _pt)
    {
        //更新解包数据
        int state = _pt.rewards_state;
        PlayerLevelRewardInfo playerlevelInfo = null;

        for (int i = 0; i < _pt.rewards_receive_list.Count; i++)
        {
            // Level entries are matched by Level against rewards_id; ids with no matching entry
            // are skipped.
            playerlevelInfo = playerLevelInfoList.Find(temp => temp.Level == _pt.rewards_receive_list[i].rewards_id);
            if (playerlevelInfo != null) 
            {
                playerlevelInfo.UpdataServerData();
            }
        }
        for (int i = 0; i < playerLevelInfoList.Count; i++)
        {
            playerLevelInfoList[i].UpdataServerDataValue(state);
        }
        playerLevelInfoList.Sort(InfoSort);
    }

    protected void UpdateOnlineData(pt_rewards_return_d122 _pt)
    {
        int state = _pt.rewards_state;

        for (int i = 0; i < _pt.rewards_receive_list.Count; i++)
        {
            onlineInfoList.Find(info => info.id == _pt.rewards_receive_list[i].rewards_id).UpdataServerData();
        }
        for (int i = 0; i < onlineInfoList.Count; i++) 
        {
            onlineInfoList[i].UpdataServerDataValue(state);
        }
        // GetOnlineDataEvent fires before the list is re-sorted, so a listener reading
        // onlineInfoList by index sees the order from before this update.
        if(null != GetOnlineDataEvent)
        {
            GetOnlineDataEvent();
        }
        onlineInfoList.Sort(InfoSort);
    }

    /// <summary>
    /// Checks the entry before the given one: for _id 3 it looks up id 2 and returns whether that
    /// entry is already claimed. When no entry with _id - 1 exists, for example for the first id,
    /// it returns true.
    /// </summary>
    public bool JugeAdvanceRewardIsGot(int _id)
    {
        OnlineRewardInfo onlineInfo = null;
        onlineInfo = onlineInfoList.Find(temp => temp.id == _id - 1);
        if(null != onlineInfo)
        {
            return (onlineInfo.rewardState == RewardState.IsGoted ? true : false);
        }
        return true;
    }

    /// <summary>
    /// Passes the entry's own Time as its progress value, so the entry is updated as if its timer
    /// had run to its full length, then notifies OnlineTimeIsEndEvent. An id with no entry does
    /// nothing and raises no event.
    /// </summary>
    public void SetOnlieRewardCanGet(int _id)
    {
        OnlineRewardInfo onlineInfo = null;
        onlineInfo = onlineInfoList.Find(temp => temp.id == _id);
        if(null != onlineInfo)
        {
            onlineInfo.UpdataServerDataValue(onlineInfo.Time);
            if(null != OnlineTimeIsEndEvent)
            {
                OnlineTimeIsEndEvent();
            }
        }
    }

    /// <summary>
    /// Orders entries by ascending needValue: needValue 3 against 7 gives -4, so the entry needing
    /// 3 comes first.
    /// </summary>
    public int InfoSort(CommonRewardInfoBase _e1, CommonRewardInfoBase _e2)
    {
        return _e1.needValue - _e2.needValue;
    }

    /// <summary>
    ///领取成功
    /// </summary>
    protected void S2C_GotSuccess(st.net.NetBase.Pt _pt)
    {
        pt_receive_rewards_succeed_d121 _pt1 = _pt as pt_receive_rewards_succeed_d121;
        // One packet can confirm several claims; success_action picks the reward type and
        // success_data carries the key used to find the entry (Days, Level or id).
        for (int i = 0; i < _pt1.get_success_list.Count; i++)
        {
            int actionType = (int)_pt1.get_success_list[i].success_action;
            int value = (int)_pt1.get_success_list[i].success_data;
            switch ((RewardSystemType)actionType)
            {
                case RewardSystemType.SevenDaysReward:
                    {
                        SevenDaysRewardInfo info = sevenDaysInfoList.Find(temp => temp.Days == value);
                        info.UpdataServerDataAfterGoted();
                        GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
                        // The box reward effect plays only while the current stage is a
                        // PlayGameStage; the entry is updated and the event raised in any stage.
                        PlayGameStage playStage = GameCenter.curGameStage as PlayGameStage;
                        if (playStage != null)
                        {
                            playStage.RandomBoxReward(info.rewardList);
                        }
                        if (null != GetSevenDaysSuccessEvent)
                        {
                            GetSevenDaysSuccessEvent(info);
                        }
                    }
                    break;
                case RewardSystemType.PlayerLevelReward:
                    {
                        PlayerLevelRewardInfo info = playerLevelInfoList.Find(temp => temp.Level == value);
                        info.UpdataServerDataAfterGoted();
                        GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
                        PlayGameStage playStage1 = GameCenter.curGameStage as PlayGameStage;
                        if (playStage1 != null)
                        {
                            playStage1.RandomBoxReward(info.rewardList);
                        }
                        if (null != GetPlayerLevelSuccessEvent)
                        {
                            GetPlayerLevelSuccessEvent(info);
                        }
                    }
                    break;
                case RewardSystemType.OnlineReward:
                    {
                        OnlineRewardInfo info = onlineInfoList.Find(temp => temp.id == value);
                        GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
                        info.UpdataServerDataAfterGoted();
                        PlayGameStage playStage2 = GameCenter.curGameStage as PlayGameStage;
                        if (playStage2 != null)
                        {
                            playStage2.RandomBoxReward(info.rewardList);
                        }
                        if (null != GetOnlineSuccessEvent)
                        {
                            GetOnlineSuccessEvent(info);
                        }
                        // Only online rewards re-request server data after a claim, so the next
                        // timed entry gets fresh progress.
                        C2S_AskServerData(RewardSystemType.OnlineReward);//领取成功一次之后在请求一下数据
                    }
                    break;
                default:
                    break;
            }
        }
    }

    public void S2C_OpenShareGameWnd(st.net.NetBase.Pt _pt)
    {
        pt_wechat_rewards_d170 _pt1 = _pt as pt_wechat_rewards_d170;
        // With no subscriber the state and time in the packet are dropped.
        if (null == OpenGameShare)
        {
            return;
        }
        OpenGameShare((int)_pt1.wechat_rewards_state, (int)_pt1.wechat_rewards_time);
    }

    /// <summary>
    /// Sends the day number as the claim key; the result comes back through S2C_GotSuccess.
    /// </summary>
    public void C2S_AskGetSevenDaysReward(int _days)
    {
        pt_action_int_d003 _pt = new pt_action_int_d003();
        _pt.action = (int)eNetAction.C2S_ReceiveReward;
        _pt.data = (ulong)_days;
        NetMsgMng.SendMsg(_pt);
    }

    public void C2S_AskGetPlayerLevelReward(int _level)
    {
        pt_action_int_d003 _pt = new pt_action_int_d003();
        _pt.action = (int)eNetAction.GetLvRewards;
        _pt.data = (ulong)_level;
        NetMsgMng.SendMsg(_pt);
    }

    public void C2S_AskGetOnlineReward(OnlineRewardInfo _info)
    {
        if (null == _info)
        {
            return;
        }
        // Returns without sending when JugeBagIsEnough reports the bag cannot hold the reward
        // list.
        if (!GameCenter.inventoryMng.JugeBagIsEnough(_info.rewardList))
        {
            return;
        }
        pt_action_int_d003 _pt = new pt_action_int_d003();
        _pt.action = (int)eNetAction.GetOnlineLvReward;
        _pt.data = (ulong)_info.id;
        NetMsgMng.SendMsg(_pt);
    }
    /// <summary>
    /// CDKey
    /// </summary>
    public void C2S_AskCDKReward(string _cdk)
    {
        // An empty or null key shows client message 141 and sends nothing.
        if(string.IsNullOrEmpty(_cdk))
        {
            GameCenter.messageMng.AddClientMsg(141);
            return;
        }
        pt_action_string_d004 _pt = new pt_action_string_d004();
        _pt.action = (int)eNetAction.GetCDKEYReward;
        // The key is sent upper-cased, so input typed in lower case goes out in the same form as
        // upper-case input.
        _pt.data = _cdk.ToUpper();
        NetMsgMng.SendMsg(_pt);
    }

    /// <summary>
    /// Subscribed to OnBaseUpdate in Init; only a change to the Level tag sends a request, and
    /// value and _fromAbility are not used.
    /// </summary>
    public void AskPlayerLevelRewardData(ActorBaseTag tag, int value, bool _fromAbility)
    {
        if (tag == ActorBaseTag.Level)
        {
            C2S_AskServerData(RewardSystemType.PlayerLevelReward);
        }
    }

    /// <summary>
    /// The reward type goes in the data field; the reply is dispatched on rewards_type in
    /// S2C_GetRewardSeverData.
    /// </summary>
    public void C2S_AskServerData(RewardSystemType _type)
    {
        pt_action_int_d003 _pt = new pt_action_int_d003();
        _pt.action = (int)eNetAction.CheckReward;
        _pt.data = (ulong)_type;
        NetMsgMng.SendMsg(_pt);
    }

    public void C2S_AskShareGameReward(int id)
    {
        pt_action_d002 _pt = new pt_action_d002();
        // The given id is sent as the action code itself, with no data value.
        _pt.action = id;
        NetMsgMng.SendMsg(_pt);
    }

    public void C2S_AskInTestReward()
    {
        pt_action_d002 _pt = new pt_action_d002();
        _pt.action =  (int)eNetAction.InviteFriendReward;
        NetMsgMng.SendMsg(_pt);
    }

    /// <summary>
    /// For online and player-level rewards the passed _state is replaced by a fresh count of CanGet
    /// entries; other types pass _state through unchanged.
    /// </summary>
    public void UpdateRewardState(RewardSystemType _type, int _state)
    {
        int num = 0;
        if (_type == RewardSystemType.OnlineReward)
        {
            for (int i = 0; i < onlineInfoList.Count; i++)
            {
                if (onlineInfoList[i].rewardState == RewardState.CanGet)
                {
                    num++;
                }
            }
            _state = num;
        }
        else if (_type == RewardSystemType.PlayerLevelReward)
        {
            for (int i = 0; i < playerLevelInfoList.Count; i++)
            {
                if (playerLevelInfoList[i].rewardState == RewardState.CanGet)
                {
                    num++;
                }
            }
            _state = num;
        }
        UpdateRewardCanGetNum(_type, _state);
    }
    
    /// <summary>
    /// With an existing key, a positive _state adds one to the seven-day count but replaces the
    /// count for other types; a zero or negative _state lowers the stored count by one, stopping at
    /// 0. For example, online stored 2 with a recount of 0 becomes 1, not 0; seven-day stored 2
    /// with _state 5 becomes 3. A new key stores _state, or 0 if _state is negative.
    /// </summary>
    protected void UpdateRewardCanGetNum(RewardSystemType _type, int _state)
    {
        if (rewardState.ContainsKey(_type))//如果数据存在
        {
            if (_state > 0)
            {
                // The prefix ++ changes the dictionary value before it is read, and that same
                // value is then written back.
                rewardState[_type] = (_type == RewardSystemType.SevenDaysReward ? ++rewardState[_type] : _state);
            }
            else
            {
                rewardState[_type] = (rewardState[_type] <= 0 ? rewardState[_type] : --rewardState[_type]);
            }
        }
        else
        {
            rewardState.Add(_type, (_state > 0 ? _state : 0));
        }
        if(null != CommonRewardIsCanGetEvent)
        {
            CommonRewardIsCanGetEvent();
        }
    }

    /// <summary>
    /// Returns the index of the first CanGet entry in the chosen list. When none is claimable,
    /// firstNum ends equal to that list's length, and it becomes 1 when the type's stored count is
    /// 0 or missing. For example, 7 seven-day entries with none claimable give 1 at count 0 and 7
    /// at count 2; other types start from 0 before that check.
    /// </summary>
    public int UpdateFirstRewardCanGet(RewardSystemType _type)
    {
        int firstNum = 0;
        if (_type == RewardSystemType.SevenDaysReward)
        {
            for (int i = 0; i < sevenDaysInfoList.Count; i++)
            {
                if (sevenDaysInfoList[i].rewardState == RewardState.CanGet)
                {
                    return firstNum;
                }
                firstNum++;
            }
        }
        if (_type == RewardSystemType.PlayerLevelReward)
        {
            for (int i = 0; i < playerLevelInfoList.Count; i++)
            {
                if (playerLevelInfoList[i].rewardState == RewardState.CanGet)
                {
                    return firstNum;
                }
                firstNum++;
            }
        }
        if (_type == RewardSystemType.OnlineReward)
        {
            for (int i = 0; i < onlineInfoList.Count; i++)
            {
                if (onlineInfoList[i].rewardState == RewardState.CanGet)
                {
                    return firstNum;
                }
                firstNum++;
            }
        }
        if (rewardState.ContainsKey(_type))
        {
            if (rewardState[_type] == 0)
            {
                firstNum = 1;
            }
        }
        else
        {
            firstNum = 1;
        }
        return firstNum;
    }

    /// <summary>
    /// Returns the first online entry whose curValue has not gone past needValue, counting equality
    /// as not past; after a server update the list is sorted by needValue, so this is the lowest
    /// such entry. Returns null when every entry is past its needed value or the list is empty.
    /// </summary>
    public OnlineRewardInfo GetOnlineTime()
    {
        for (int i = 0; i < onlineInfoList.Count; i++)
        {
            if (onlineInfoList[i].curValue <= onlineInfoList[i].needValue)
            {
                return onlineInfoList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Reset to 0 by Init and otherwise changed only through SynchroTime.
    /// </summary>
    protected int synchroTime;
    public int SynchroTime { get { return synchroTime; } set { synchroTime = value; } }
}
