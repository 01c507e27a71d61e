/*
 * Keeps the player's daily activities and activity-milestone rewards in sync between the local
 * config tables and the server. Init builds both caches from config, registers the two network
 * handlers and subscribes to the player's function-open and level updates. Server packets then
 * update the cached entries, recount how many activities are actionable per type and refresh the
 * daily-helper red point. UI code reads the lists, sorts them and subscribes to the exposed Action
 * callbacks. CreateNew reuses the GameCenter instance, unregistering old subscriptions before
 * initializing again so handlers are not attached twice.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using st.net.NetBase;

/// <summary>
/// 玩家拥有的活动信息
/// </summary>
public class DailyEventHelperMng
{
    protected enum MessageActionType
    {
        AskActivityReward = 1026,
        AskActivityData = 1046,
    }

    /// <summary>
    /// One info object can appear under several types, because an activity is added to the list of
    /// every entry in its TypeList.
    /// </summary>
    public Dictionary<DailyEventHelperInfo.Type, List<DailyEventHelperInfo>> activeInfoDic = new Dictionary<DailyEventHelperInfo.Type, List<DailyEventHelperInfo>>();

    /// <summary>
    /// Milestone rewards keyed by config id; later code walks keys 1..Count, so it expects ids to
    /// run consecutively from 1.
    /// </summary>
    public Dictionary<int, DailyActivityStageRewardInfo> activeRewardInfoDic = new Dictionary<int, DailyActivityStageRewardInfo>();

    /// <summary>
    /// Per type, how many cached activities are currently in the Process state; a positive count
    /// drives the red point.
    /// </summary>
    public Dictionary<DailyEventHelperInfo.Type, int> canActoinRewardDic = new Dictionary<DailyEventHelperInfo.Type, int>();

    //当前活跃度
    public int activityCount = 0;

    /// <summary>
    /// Activity value last reported by the server, compared against each milestone's RequireAct.
    /// </summary>
    public int serverActivityCount = 0;
    //活动成就领取成功之后执行
    public Action<DailyActivityStageRewardInfo> GotActivityRewardSucEvent;

    /// <summary>
    /// Raised only when some caller invokes ShowEventFun; this class never raises it itself.
    /// </summary>
    public Action<DailyActivityStageRewardInfo> ShowEvent;

    /// <summary>
    /// Raised after SortCurType reorders a type's list, so views can redraw.
    /// </summary>
    public Action SortCurTypeEvent;

    /// <summary>
    /// Null-checked relay used after the server confirms a milestone claim.
    /// </summary>
    public void GotActivityRewardSucFun(DailyActivityStageRewardInfo _info)
    {
        if (GotActivityRewardSucEvent != null)
        {
            GotActivityRewardSucEvent(_info);
        }
    }

    public void ShowEventFun(DailyActivityStageRewardInfo _info)
    {
        if (ShowEvent != null)
        {
            ShowEvent(_info);
        }
    }

    /// <summary>
    /// Player manager whose level, camp and function-open events feed this cache.
    /// </summary>
    protected MainPlayerMng mainPlayerMng;

    /// <summary>
    /// Fired at the end of every UpdateCanActionDic call, after counts and the red point are
    /// refreshed.
    /// </summary>
    public Action UpdateCanActionDicEvent;

    /// <summary>
    /// Backing field for IsHaveAchieveRewardCanGet; starts true until the first recount.
    /// </summary>
    protected bool isHaveActionCanDo = true;

    /// <summary>
    /// On a second call, the existing handlers and subscriptions are removed before Init adds them
    /// again, so each packet still triggers one handler call.
    /// </summary>
    public static DailyEventHelperMng CreateNew(MainPlayerMng _father)
    {
        if (GameCenter.dailyEventHelperMng == null)
        {
            DailyEventHelperMng dailyEventHelperMng = new DailyEventHelperMng();
            dailyEventHelperMng.Init(_father);
            return dailyEventHelperMng;
        }
        else
        {
            GameCenter.dailyEventHelperMng.UnRegist(_father);
            GameCenter.dailyEventHelperMng.Init(_father);
            return GameCenter.dailyEventHelperMng;
        }
    }

    /// <summary>
    /// Reloads both caches, so it also resets activity states to their config-derived values; the
    /// reward dictionary is overwritten by id rather than cleared.
    /// </summary>
    protected void Init(MainPlayerMng _father)
    {
        mainPlayerMng = _father;
        //初始化当前阶段数据信息
        InitAcitiveLocalData(_father);
        InitAcitiveRewardLocalData();
        // Hex ids route the activity-info packet and the reward-claim confirmation to the handlers
        // below.
        MsgHander.Regist(0xd106, S2C_GetActiveServerData);
        MsgHander.Regist(0xd14a, S2C_GetCheckSuc);
        // With a null player manager no event subscriptions are made, though InitAcitiveLocalData
        // has already read _father's player info.
        if (_father != null)
        {
            _father.UpdateOpenFun += SysOpenFunction;
            _father.MainPlayerInfo.OnBaseUpdate += ActorBaseChange;
        }
    }

    /// <summary>
    /// Must mirror Init exactly so a repeated CreateNew leaves one subscription per event.
    /// </summary>
    protected void UnRegist(MainPlayerMng _father)
    {
        MsgHander.UnRegist(0xd106, S2C_GetActiveServerData);
        MsgHander.UnRegist(0xd14a, S2C_GetCheckSuc);
        if (_father != null)
        {
            _father.UpdateOpenFun -= SysOpenFunction;
            _father.MainPlayerInfo.OnBaseUpdate -= ActorBaseChange;
        }
    }

    /// <summary>
    /// Only level changes matter: entries are opened or closed as the new level crosses their
    /// OpenLv.
    /// </summary>
    void ActorBaseChange(ActorBaseTag _tag, int _value, bool _bool)
    {
        switch (_tag)
        {
            case ActorBaseTag.Level:
                {
                    List<DailyEventHelperInfo> _tempList;
                    foreach (var item_key in activeInfoDic.Keys)
                    {
                        _tempList = activeInfoDic[item_key];
                        for (int i = 0; i < _tempList.Count; i++)
                        {
                            // Entries with OpenLv 0 or below have no level gate and are left
                            // untouched.
                            if (_tempList[i].OpenLv > 0)
                            {
                                if (_value >= _tempList[i].OpenLv)
                                {
                                    if (_tempList[i].CurState == DailyEventHelperInfo.State.NotOpen)
                                    {
                                        // An activity with ActTimes above zero becomes Opened,
                                        // otherwise Process; only entries currently NotOpen are
                                        // promoted.
                                        _tempList[i].UpdateCurStateAlongLevel((_tempList[i].ActTimes > 0) ? DailyEventHelperInfo.State.Opened : DailyEventHelperInfo.State.Process);
                                    }
                                }
                                else
                                {
                                    // Dropping below OpenLv forces NotOpen whatever the current
                                    // state.
                                    _tempList[i].UpdateCurState(DailyEventHelperInfo.State.NotOpen);
                                }
                            }
                        }
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Rebuilds activeInfoDic from the activities config, applying the player's camp and level at
    /// load time.
    /// </summary>
    private void InitAcitiveLocalData(MainPlayerMng _father)//本地信息缓存
    {
        FDictionary _TempTable = ConfigMng.Instance.GetActivitiesRefTable();

        activeInfoDic.Clear();

        int _level = _father.MainPlayerInfo.Level;

        if (_TempTable != null)
        {
            foreach (var item in _TempTable.Values)
            {
                ActivitiesRef item_config = item as ActivitiesRef;
                if (item_config != null)
                {
                    DailyEventHelperInfo _helperInfo = new DailyEventHelperInfo(item_config.id);
                    if (_helperInfo != null)
                    {
                        for (int i = 0; i < _helperInfo.TypeList.Count; i++)
                        {
                            // The type's list is created even if the camp check below then skips
                            // the entry, so GetSingleInfoList returns an empty list for it.
                            if (!activeInfoDic.ContainsKey((DailyEventHelperInfo.Type)_helperInfo.TypeList[i]))
                            {
                                activeInfoDic[(DailyEventHelperInfo.Type)_helperInfo.TypeList[i]] = new List<DailyEventHelperInfo>();
                            }
                            // Camp 0 means every camp; otherwise the entry must match the player's
                            // camp.
                            if (_helperInfo.Camp == 0 || _helperInfo.Camp == _father.MainPlayerInfo.Camp)
                            {
                                // Keeps the config-derived state when the level is high enough,
                                // else marks it NotOpen; e.g. OpenLv 30 at level 20 gives NotOpen.
                                _helperInfo.UpdateCurState(_helperInfo.OpenLv <= _level ? _helperInfo.CurState : DailyEventHelperInfo.State.NotOpen);
                                activeInfoDic[(DailyEventHelperInfo.Type)_helperInfo.TypeList[i]].Add(_helperInfo);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Loads every milestone and sets activityCount to the RequireAct of the entry whose id equals
    /// the number loaded.
    /// </summary>
    private void InitAcitiveRewardLocalData()//活动里程碑缓存初始化
    {
        FDictionary _TempTable = ConfigMng.Instance.GetActRewardsRefTable();

        int i = 0;
        if (_TempTable != null)
        {
            foreach (var item in _TempTable.Values)
            {
                ActRewardsRef item_config = item as ActRewardsRef;
                if (item_config != null)
                {
                    DailyActivityStageRewardInfo _info = new DailyActivityStageRewardInfo(item_config.id);
                    if (_info != null)
                    {
                        activeRewardInfoDic[item_config.id] = _info;
                        i++;
                    }
                }
            }
        }
        // Example: five rewards with ids 1..5 give i = 5, so activityCount becomes the RequireAct
        // of id 5; with no entry at that id it keeps its previous value.
        if (activeRewardInfoDic.ContainsKey(i))
        {
            activityCount = activeRewardInfoDic[i].RequireAct;
        }
    }


    /// <summary>
    /// Applies the server's activity values, per-activity counts and claimed milestones, then
    /// recomputes which milestones are reachable.
    /// </summary>
    private void S2C_GetActiveServerData(st.net.NetBase.Pt _pt)
    {
        pt_activity_info_d106 pt = _pt as pt_activity_info_d106;
        if (pt == null)
        {
            Debug.LogError("pt_activity_info_d106拆包失败");
            return;
        }

        // Stored first because the milestone pass at the end compares against it.
        serverActivityCount = (int)pt.activity_val;
        for (int j = 0; j < pt.activity_info.Count; j++)
        {
            int _id = (int)pt.activity_info[j].activity_id;
            int _times = (int)pt.activity_info[j].activity_time;
            DailyEventHelperInfo _helperInfo = new DailyEventHelperInfo(_id);
            if (_helperInfo != null)
            {
                for (int i = 0; i < _helperInfo.TypeList.Count; i++)
                {
                    DailyEventHelperInfo tempInfo = null;
                    if (activeInfoDic.ContainsKey((DailyEventHelperInfo.Type)_helperInfo.TypeList[i]))
                    {
                        // The server id is matched against cached entries of each type; an id with
                        // no cached entry is skipped but its types are still recounted.
                        tempInfo = activeInfoDic[(DailyEventHelperInfo.Type)_helperInfo.TypeList[i]].Find(tempinfo => tempinfo.ID == _id);
                    }
                    if (tempInfo != null)
                    {
                        tempInfo.UpdataServerData(_times);
                    }
                    // Runs once per type of the activity, so each packet entry refreshes every
                    // list it belongs to.
                    UpdateCanActionDic((DailyEventHelperInfo.Type)_helperInfo.TypeList[i]);
                }
            }
        }

        // Each listed id marks that milestone as already claimed.
        for (int i = 0; i < pt.activity_rewards.Count; i++) // 成就数据
        {
            int _type = (int)pt.activity_rewards[i];
            if (activeRewardInfoDic.ContainsKey(_type))
            {
                activeRewardInfoDic[_type].UpdataServerData(true);
            }
        }

        // Only keys 1..Count are visited; each reachable state is recomputed from
        // serverActivityCount.
        for (int i = 0; i < activeRewardInfoDic.Count; i++)
        {
            if (activeRewardInfoDic.ContainsKey(i + 1))
            {
                activeRewardInfoDic[i + 1].UpdataServerDataCanGet(serverActivityCount);
            }
        }
    }

    /// <summary>
    /// Handles claim confirmations: marks each milestone claimed, raises the success callback and
    /// plays the reward box effect in the play stage.
    /// </summary>
    protected void S2C_GetCheckSuc(st.net.NetBase.Pt _pt)
    {
        pt_activity_success_d14a pt = _pt as pt_activity_success_d14a;
        if (pt == null)
        {
            Debug.LogError("pt_activity_success_d14a拆包失败");
            return;
        }

        for (int j = 0; j < pt.get_success_list.Count; j++)
        {
            int _type = (int)pt.get_success_list[j].success_data;
            if (activeRewardInfoDic.ContainsKey(_type))
            {
                activeRewardInfoDic[_type].UpdataServerData(true);
                GotActivityRewardSucFun(activeRewardInfoDic[_type]);
                // The gift type is set before the reward box is shown.
                GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
                PlayGameStage tempstage = GameCenter.curGameStage as PlayGameStage;
                if (tempstage != null)
                    tempstage.RandomBoxReward(activeRewardInfoDic[_type].RewardList);
            }
        }
    }

    /// <summary>
    /// Throws if the type has no list yet; GetSingleInfoList is the non-throwing read.
    /// </summary>
    public void SortCurType(DailyEventHelperInfo.Type _type)
    {
        activeInfoDic[_type].Sort(InfoListSort);
        if (SortCurTypeEvent != null)
        {
            SortCurTypeEvent();
        }
    }

    /// <summary>
    /// Orders by state value ascending, then by ID ascending within the same state.
    /// </summary>
    protected int InfoListSort(DailyEventHelperInfo e1, DailyEventHelperInfo e2)
    {
        if ((int)e1.CurState < (int)e2.CurState)
        {
            // Any negative value would do; only the sign of the result is used by List.Sort.
            return int.MinValue;
        }
        else if (e1.CurState == e2.CurState)
        {
            // Example: IDs 12 and 7 with the same state give 5, so 7 sorts first.
            return e1.ID - e2.ID;
        }
        else
        {
            return int.MaxValue;
        }
    }

    /// <summary>
    /// 判断是否能够领取
    /// </summary>
    /// <param name="_info"></param>
    /// <returns></returns>
    public bool JuegeActivityIsCanReward(DailyActivityStageRewardInfo _info)
    {
        if (_info == null)
        {
            Debug.LogError("_info=null");
            return false;
        }
        // Reachable when the server's activity value meets the milestone's RequireAct; e.g. 60
        // required with 75 reported returns true.
        return (_info.RequireAct <= serverActivityCount);
    }

    /// <summary>
    /// Returns the live cached list when present, so callers sorting or editing it change the
    /// cache.
    /// </summary>
    public List<DailyEventHelperInfo> GetSingleInfoList(DailyEventHelperInfo.Type _type)
    {
        if (activeInfoDic.ContainsKey(_type))
        {
            return activeInfoDic[_type];
        }
        // A fresh empty list for unknown types, not stored in the dictionary.
        return new List<DailyEventHelperInfo>();
    }

    /// <summary>
    /// Counts milestones that are reachable but not yet claimed, checking keys 1..Count.
    /// </summary>
    protected int SetActivityCanGetNum()
    {
        int i = 0;
        for (int j = 0; j < activeRewardInfoDic.Count; j++)
        {
            if (activeRewardInfoDic.ContainsKey(j + 1) && activeRewardInfoDic[j + 1].isCanGet && !activeRewardInfoDic[j + 1].isGoted)
            {
                i++;
            }
        }
        return i;
    }

    /// <summary>
    /// Refreshes every entry's function-open flag, then recounts each type it meets; the ID
    /// argument is not used in the shown body.
    /// </summary>
    public void SysOpenFunction(int ID)
    {
        DailyEventHelperInfo.Type _lastType = DailyEventHelperInfo.Type.None;
        foreach (var item in activeInfoDic.Values)
        {
            for (int i = 0; i < item.Count; i++)
            {
                item[i].SetFunIsOpen();
                for (int j = 0; j < item[i].TypeList.Count; j++)
                {
                    // Recounts when the type differs from the previous one seen, avoiding repeats
                    // for consecutive entries of the same type.
                    if (_lastType != (DailyEventHelperInfo.Type)item[i].TypeList[j])
                    {
                        UpdateCanActionDic((DailyEventHelperInfo.Type)item[i].TypeList[j]);
                        _lastType = (DailyEventHelperInfo.Type)item[i].TypeList[j];
                    }
                    // Each list's last entry recounts all its types again, after every flag in
                    // that list has been refreshed.
                    if (i == item.Count - 1)
                    {
                        UpdateCanActionDic((DailyEventHelperInfo.Type)item[i].TypeList[j]);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Counts entries in Process for the type, stores the count and re-evaluates the red point.
    /// </summary>
    protected void UpdateCanActionDic(DailyEventHelperInfo.Type _type)
    {
        int _canActionNum = 0;
        // Creates an empty list for an unseen type so the count is 0 rather than a missing-key
        // error.
        if (!activeInfoDic.ContainsKey(_type))
            activeInfoDic[_type] = new List<DailyEventHelperInfo>();
        List<DailyEventHelperInfo> _tempList = activeInfoDic[_type];
        for (int i = 0; i < _tempList.Count; i++)
        {
            if (_tempList[i].CurState == DailyEventHelperInfo.State.Process)
            {
                _canActionNum++;
            }
        }
        if (!canActoinRewardDic.ContainsKey(_type))
        {
            canActoinRewardDic.Add(_type, _canActionNum);
        }
        else
        {
            canActoinRewardDic[_type] = _canActionNum;
        }
        // Assigning false runs the setter, which turns the flag back on if any type has a positive
        // count.
        IsHaveAchieveRewardCanGet = false;

        if (UpdateCanActionDicEvent != null)
        {
            UpdateCanActionDicEvent();
        }
    }

    /// <summary>
    /// 检查总的成就红点
    /// </summary>
    public bool IsHaveAchieveRewardCanGet
    {
        get { return isHaveActionCanDo; }
        // The assigned value is only a default: a single positive count in canActoinRewardDic
        // overrides false, and the red point is added or removed to match the result.
        protected set
        {
            isHaveActionCanDo = value;
            foreach (int item in canActoinRewardDic.Values)
            {
                if (item > 0)
                {
                    isHaveActionCanDo = true;
                    break;
                }
            }

            if (isHaveActionCanDo)
                GameCenter.mainPlayerMng.AddRedPoint(FunctionTipTag.DailyHelper);
            else
                GameCenter.mainPlayerMng.DeleteRedPoint(FunctionTipTag.DailyHelper);
        }
    }
}
