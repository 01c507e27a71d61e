/*
 * Holds the client's achievement state and keeps it in step with the server. Init loads the
 * achievement config into per-category lists and a lookup keyed by target type, registers the two
 * server-message handlers and requests both datasets. For each entry in a single-achievement
 * batch, the handler updates or adds an AchieveSingleInfo, re-sorts its category and recounts
 * claimable and finished entries. That recount re-runs the red-point and closest-to-complete
 * setters and fires events. Total data replaces curAchieveTotalInfo and refreshes the red point.
 * CreateNew reuses the GameCenter instance by unregistering and clearing it before calling Init
 * again.
 */
using UnityEngine;
using System.Collections.Generic;
using st.net;

/// <summary>
/// Each instance is built by CreateNew, which either makes a fresh one or reinitializes the one
/// already held in GameCenter.achievementMng.
/// </summary>
public class AchievementMng
{
    #region 数据定义

    //挑战榜，装备榜，等级榜，战力榜
    public Dictionary<AchieveTotalInfo.Type, List<AchieveSingleInfo>> achieveSingleInfoDic = new Dictionary<AchieveTotalInfo.Type, List<AchieveSingleInfo>>();

    /// <summary>
    /// Number of achievements per category in the FinishCanGetReward state, rewritten by
    /// UpdateCanGetRewardAchieveDic; any value above zero makes IsHaveAchieveRewardCanGet true.
    /// </summary>
    public Dictionary<AchieveTotalInfo.Type, int> canGetRewardAchieveDic = new Dictionary<AchieveTotalInfo.Type, int>();

    /// <summary>
    /// Number of achievements per category in FinishCanGetReward or FinishGotReward, used as the
    /// numerator of the category progress.
    /// </summary>
    public Dictionary<AchieveTotalInfo.Type, int> isFinishAchieveDic = new Dictionary<AchieveTotalInfo.Type, int>();

    /// <summary>
    /// Keyed by target type and holding every configured achievement, including chain members that
    /// have a predecessor, while achieveSingleInfoDic starts with only chain heads; later chain
    /// members are pulled in from here.
    /// </summary>
    protected Dictionary<int, List<AchieveSingleInfo>> achieveSingleInfoBackDic = new Dictionary<int, List<AchieveSingleInfo>>();

    /// <summary>
    /// Achievements queued for the show window: filled silently during the first server batch, and
    /// afterwards through OpenAchieveShowWnd, which also opens the window.
    /// </summary>
    public List<AchieveSingleInfo> curShowInfoList = new List<AchieveSingleInfo>();

    /// <summary>
    /// Total configured achievements per category, counted over every config row, so each stored
    /// value is at least 1 and is safe as a divisor.
    /// </summary>
    protected Dictionary<AchieveTotalInfo.Type, int> achieveNumDic = new Dictionary<AchieveTotalInfo.Type, int>();

    /// <summary>
    /// Set to a default AchieveTotalInfo by InitLocalDic, replaced by server data, and null after
    /// ClearData or when the config could not be read.
    /// </summary>
    protected AchieveTotalInfo curAchieveTotalInfo = null;
    public AchieveTotalInfo CurAchieveTotalInfo
    {
        get
        {
            return curAchieveTotalInfo;
        }
    }

    /// <summary>
    /// Builds info for the next level only when a next level ref exists and its level does not
    /// exceed MaxAchieveLevel; for example, next level 5 with max 10 gives a new
    /// AchieveTotalInfo(5), while max 4 gives null.
    /// </summary>
    public AchieveTotalInfo NexturAchieveTotalInfo
    {
        get
        {
            if (this.curAchieveTotalInfo != null)
            {
                if (this.curAchieveTotalInfo.NextAchieveLevelRef != null)
                {
                    int temp = 0;
                    temp = this.curAchieveTotalInfo.NextAchieveLevelRef.level;

                    if (temp <= this.curAchieveTotalInfo.MaxAchieveLevel)
                    {
                        return new AchieveTotalInfo(temp);
                    }
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Raised once after a whole single-achievement batch has been processed.
    /// </summary>
    public System.Action GetSingleAchieveDataEvent = null;

    /// <summary>
    /// False until the first single-achievement batch is handled; from then on newly claimable
    /// achievements open the show window instead of only being queued.
    /// </summary>
    public bool isFirstGetServerDara = false;

    /// <summary>
    /// Raised after the total achievement data has been replaced and the red point refreshed.
    /// </summary>
    public System.Action GetAchieveTotalDatEvent = null;

    /// <summary>
    /// Raised after every recount of claimable achievements, which happens once per entry of a
    /// server batch.
    /// </summary>
    public System.Action UpdateCanGetRewardAchieveDicEvent = null;

    /// <summary>
    /// 成就是否有可领取的
    /// </summary>
    protected bool isHaveAchieveRewardCanGet = false;

    /// <summary>
    /// The setter treats the assigned value as a starting point: it becomes true if any category
    /// has a claimable count, and the red point is then added only when something is claimable or
    /// the level can be raised and the Achievement function is open; callers pass false to force a
    /// recount.
    /// </summary>
    public bool IsHaveAchieveRewardCanGet
    {
        get
        {
            return this.isHaveAchieveRewardCanGet;
        }
        protected set
        {
            isHaveAchieveRewardCanGet = value;

            foreach (var item in canGetRewardAchieveDic.Values)
            {
                if (item > 0)
                {
                    isHaveAchieveRewardCanGet = true;
                    break;
                }
            }

            if (isHaveAchieveRewardCanGet == true || this.CurAchieveCanUpLevel)
            {
                if (GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Achievement))
                {
                    GameCenter.mainPlayerMng.AddRedPoint(FunctionTipTag.Achievement);
                }
                else
                {
                    GameCenter.mainPlayerMng.DeleteRedPoint(FunctionTipTag.Achievement);
                }
            }
            else
            {
                GameCenter.mainPlayerMng.DeleteRedPoint(FunctionTipTag.Achievement);
            }
        }
    }

    public System.Action UpdateCurAlmostGetedAchieveEvent = null;

    protected AchieveSingleInfo curAlmostGetedAchieve = null;
    /// <summary>
    /// The setter ignores the assigned value and rescans every category for achievements not yet
    /// FinishGotReward, replacing the current pick when it is complete (rate 1) or a candidate has
    /// a higher ProcessRate; for example, current 0.3 against candidate 0.6 switches, against 0.2
    /// it stays.
    /// </summary>
    public AchieveSingleInfo CurAlmostGetedAchieve
    {
        get
        {
            return this.curAlmostGetedAchieve;
        }
        protected set
        {
            foreach (List<AchieveSingleInfo> infoList in this.achieveSingleInfoDic.Values)
            {
                for (int i = 0; i < infoList.Count; i++)
                {
                    if (infoList[i].CurState != AchieveSingleInfo.State.FinishGotReward)
                    {
                        if (this.curAlmostGetedAchieve.ProcessRate == 1 || this.curAlmostGetedAchieve.ProcessRate < infoList[i].ProcessRate)
                        {
                            this.curAlmostGetedAchieve = infoList[i];
                        }
                    }
                }
            }

            if (this.UpdateCurAlmostGetedAchieveEvent != null)
            {
                UpdateCurAlmostGetedAchieveEvent();
            }
        }
    }

    /// <summary>
    /// False when no total info exists; otherwise true once the current level's exp rate reaches 1.
    /// </summary>
    public bool CurAchieveCanUpLevel
    {
        get
        {
            bool result = false;
            if (this.curAchieveTotalInfo != null)
            {
                result = (this.curAchieveTotalInfo.CurAchieveLevelExpProcessRate >= 1);
            }
            return result;
        }
    }
    #endregion

    public AchievementMng() { }

    /// <summary>
    /// Achievement单例实例化
    /// </summary>
    /// <returns></returns>
    public static AchievementMng CreateNew()
    {
        // On reuse, UnRegist drops the message handlers and empties every collection before Init
        // reloads, so handlers are not registered twice and config entries are not duplicated.
        if (GameCenter.achievementMng == null)
        {
            AchievementMng achievementmng = new AchievementMng();
            achievementmng.Init();
            return achievementmng;
        }
        else
        {
            GameCenter.achievementMng.UnRegist();
            GameCenter.achievementMng.Init();

            return GameCenter.achievementMng;
        }
    }

    #region 初始化
    /// <summary>
    /// 初始化方法
    /// </summary>
    protected void Init()
    {
        // The config must be loaded before the handlers are registered and the requests sent,
        // because the handlers look entries up in the dictionaries built here.
        InitLocalDic();

        MsgHander.Regist((int)NetMsgDef.ID.MSG_GC_ACHIEVE, S2C_GetAchieveData);
        MsgHander.Regist((int)NetMsgDef.ID.MSG_GC_TOTAL_ACHIEVE, S2C_GetAchieveTotalData);

        //发送给服务端获取数据
        C2S_GetAchieveData();
        C2S_GetAchieveTotalData();
    }

    /// <summary>
    ///  从configMng中读取数据初始化字典
    /// </summary>
    protected void InitLocalDic()
    {
        FDictionary achievementTable = ConfigMng.Instance.GetAchievementRefTable();

        if (achievementTable != null)
        {
            // Each config row yields one AchieveSingleInfo that is counted for its category and
            // added to the target-type lookup, but only chain heads go into the visible category
            // list.
            foreach (var item in achievementTable.Values)
            {
                AchievementRef singleAchieveRef = item as AchievementRef;

                if (singleAchieveRef != null)
                {
                    AchieveSingleInfo info = new AchieveSingleInfo(singleAchieveRef.id);

                    if (info != null)
                    {
                        if (!achieveSingleInfoDic.ContainsKey(info.CurType))
                        {
                            achieveSingleInfoDic[info.CurType] = new List<AchieveSingleInfo>();
                        }

                        if (!achieveSingleInfoBackDic.ContainsKey(info.CurTargetType))
                        {
                            achieveSingleInfoBackDic[info.CurTargetType] = new List<AchieveSingleInfo>();
                        }

                        if (achieveNumDic.ContainsKey(info.CurType))
                        {
                            achieveNumDic[info.CurType]++;
                        }
                        else
                        {
                            achieveNumDic.Add(info.CurType, 1);
                        }

                        if (info.AdvaneceAchieveTargetID == (int)AchieveSingleInfo.AdvaneceIDType.NoneAdvanceID)
                        {
                            achieveSingleInfoDic[info.CurType].Add(info);
                        }

                        achieveSingleInfoBackDic[info.CurTargetType].Add(info);
                    }
                }
            }

            // The first Challenge entry seeds the closest-to-complete achievement; without a
            // Challenge category the method logs and returns, leaving curAchieveTotalInfo null.
            if (achieveSingleInfoDic.ContainsKey(AchieveTotalInfo.Type.Challenge))
            {
                this.curAlmostGetedAchieve = achieveSingleInfoDic[AchieveTotalInfo.Type.Challenge][0];
            }
            else
            {
                UnityEngine.Debug.LogError("配置表有问题，找王五");
                return;
            }

            // Default total info used until the server's total data arrives.
            curAchieveTotalInfo = new AchieveTotalInfo();
        }
        else
        {
            UnityEngine.Debug.LogError("配置表有问题，找王五");
            return;
        }
    }

    #endregion

    #region 消息注册及清理

    /// <summary>
    /// Must unregister with the same delegates that Init registered.
    /// </summary>
    protected void UnRegist()
    {
        //反注册
        MsgHander.UnRegist((int)NetMsgDef.ID.MSG_GC_ACHIEVE, S2C_GetAchieveData);
        MsgHander.UnRegist((int)NetMsgDef.ID.MSG_GC_TOTAL_ACHIEVE, S2C_GetAchieveTotalData);

        //清理数据
        ClearData();
    }

    private void ClearData()
    {
        curAchieveTotalInfo = null;
        // Reset so the first batch after a reinit again queues claimable entries without opening
        // the window.
        isFirstGetServerDara = false;

        achieveSingleInfoDic.Clear();
        canGetRewardAchieveDic.Clear();
        isFinishAchieveDic.Clear();
        achieveSingleInfoBackDic.Clear();
        curShowInfoList.Clear();
        achieveNumDic.Clear();
    }

    #endregion

    #region 单个成就信息接收及处理

    /// <summary>
    /// 服务端发送数据到本地，接收成就信息
    /// </summary>
    /// <param name="_pt"></param>
    protected void S2C_GetAchieveData(NetBase.Pt _pt)
    {
        // Entries that do not cast, are null, or fail to resolve to a config row or known category
        // are logged and skipped without a recount.
        pt_ret_achieves_e11a getDataPro = _pt as pt_ret_achieves_e11a;

        if (getDataPro == null)
        {
            UnityEngine.Debug.LogError("pt_ret_achieves_e11a 服务端数据有问题，找赵六");
            return;
        }

        for (int i = 0; i < getDataPro.achieves.Count; i++)
        {
            int id;

            NetBase.achieve achieveItem = getDataPro.achieves[i];

            if (getDataPro.achieves[i] == null)
            {
                UnityEngine.Debug.LogError("pt_ret_achieves_e11a 服务端数据有问题，找赵六");
            }
            else
            {
                AchieveSingleInfo singleAchieveInfo = null;

                AchieveTotalInfo.Type achieveType = AchieveTotalInfo.Type.None;

                // The entry's type field carries the config id, sort carries the target type and
                // num carries the progress count.
                id = (int)achieveItem.type;
                int targetType = (int)achieveItem.sort;
                int processNum = (int)achieveItem.num;

                if (id != 0)
                {
                    singleAchieveInfo = new AchieveSingleInfo(achieveItem);

                    if (singleAchieveInfo.achievementRef == null || singleAchieveInfo.CurType == 0 || singleAchieveInfo == null)
                    {
                        UnityEngine.Debug.LogError("服务端给的成就数据有问题，找赵六");
                        continue;
                    }

                    if (achieveSingleInfoDic.ContainsKey(singleAchieveInfo.CurType))
                    {
                        // An entry already shown in its category is matched by config id and only
                        // has its progress updated.
                        AchieveSingleInfo tempInfo = achieveSingleInfoDic[singleAchieveInfo.CurType].Find((AchieveSingleInfo tempinfo) =>
                            {
                                return tempinfo.achievementRef.id == id;
                            }
                        );

                        if (tempInfo != null)
                        {
                            tempInfo.UpdateProcess(processNum);

                            // After the first batch, a newly claimable entry pops the show window;
                            // during the first batch it is only queued.
                            if (isFirstGetServerDara)
                            {
                                OpenAchieveShowWnd(tempInfo);
                            }
                            else
                            {
                                if (tempInfo.CurState == AchieveSingleInfo.State.FinishCanGetReward)
                                {
                                    curShowInfoList.Add(tempInfo);
                                }
                            }
                        }
                        else
                        {
                            // An unseen id means the chain moved past the visible entries, so
                            // predecessors in the same target type are pulled in before the new
                            // entry is added.
                            GetAchieveSingleInfoList(singleAchieveInfo.CurType, singleAchieveInfo.CurTargetType, singleAchieveInfo.achievementRef.preAchieve);

                            singleAchieveInfo.UpdateProcess(processNum);

                            if (singleAchieveInfo.CurState == AchieveSingleInfo.State.FinishCanGetReward)
                            {
                                curShowInfoList.Add(singleAchieveInfo);
                            }

                            achieveSingleInfoDic[singleAchieveInfo.CurType].Add(singleAchieveInfo);
                        }

                    }
                    else
                    {
                        UnityEngine.Debug.LogError("服务端给的成就数据有问题，找赵六");
                        continue;
                    }


                    achieveType = singleAchieveInfo.CurType;

                }
                else
                {
                    // An id of zero marks every achievement of that target type as done, and the
                    // category returned is recounted below.
                    achieveType = SetAchieveAllIsFinish(targetType);
                }

                if (achieveSingleInfoDic.ContainsKey(achieveType))
                {
                    // Keeps each category ordered by state, then by config id, after every change.
                    achieveSingleInfoDic[achieveType].Sort(SortedDic);
                }

                //计算当前类型成就的完成数量
                this.UpdateCanGetRewardAchieveDic(achieveType);
                //计算单个类型的完成数
                this.UpdateisFinishAchieveDic(achieveType);
            }
        }

        // Set only after the whole batch, so every entry of the first batch takes the silent
        // queueing path.
        this.isFirstGetServerDara = true;

        if (this.GetSingleAchieveDataEvent != null)
        {
            this.GetSingleAchieveDataEvent();
        }
    }

    protected void S2C_GetAchieveTotalData(NetBase.Pt _pt)
    {
        pt_ret_total_achieve_e11b getDataPro = _pt as pt_ret_total_achieve_e11b;

        if (getDataPro == null)
        {
            UnityEngine.Debug.LogError("pt_ret_achieves_e11a 服务端数据有问题，找赵六");
            return;
        }

        // The whole total-info object is replaced by the server's values rather than updated field
        // by field.
        curAchieveTotalInfo = new AchieveTotalInfo(getDataPro);

        UpdateAchieveRedPoint();

        if (this.GetAchieveTotalDatEvent != null)
        {
            this.GetAchieveTotalDatEvent();
        }


    }

    #endregion

    #region 封装消息到服务端

    //获取成就数据
    protected void C2S_GetAchieveData()
    {
        //发送
        pt_action_d002 msgPro = new pt_action_d002();

        // The action id alone selects this request; it carries no payload.
        msgPro.action = (int)NetMsgDef.ID.MSG_CG_ACHIEVE;

        NetMsgMng.SendMsg(msgPro);
    }

    //领取某个成就奖励
    public void C2S_GetAchieveReward(ulong _id)
    {
        //发送
        pt_action_int_d003 msgPro = new pt_action_int_d003();

        msgPro.action = (int)NetMsgDef.ID.MSG_CG_ACHIEVEREWARD;
        // data carries the id of the achievement whose reward is claimed.
        msgPro.data = _id;

        NetMsgMng.SendMsg(msgPro);
    }

    //获取总的成就的等级等数据
    public void C2S_GetAchieveTotalData()
    {
        pt_action_d002 msgPro = new pt_action_d002();

        // Requests the overall achievement level and exp data.
        msgPro.action = (int)NetMsgDef.ID.MSG_CG_TOTAL_ACHIEVE;

        NetMsgMng.SendMsg(msgPro);
    }

    //升级
    public void C2S_AskUpAchieveLevel()
    {
        pt_action_d002 msgPro = new pt_action_d002();

        // Asks to raise the achievement level; the request carries only the action id.
        msgPro.action = (int)NetMsgDef.ID.MSG_CG_UPLEVEL_ACHIEVE;

        NetMsgMng.SendMsg(msgPro);
    }
    #endregion

    #region 其他功能处理

    /// <summary>
    /// Returns the stored list itself, so callers see later sorts and additions; an unknown
    /// category gets a fresh empty list that is not stored.
    /// </summary>
    public List<AchieveSingleInfo> GetAchieveSingleInfoList(AchieveTotalInfo.Type _type)
    {
        if (achieveSingleInfoDic.ContainsKey(_type))
        {
            return achieveSingleInfoDic[_type];
        }

        return new List<AchieveSingleInfo>();
    }

    /// <summary>
    /// Walks every configured achievement of _targetType and refreshes and adds those whose
    /// preAchieve is below _curTargetID; for example, with _curTargetID 3, entries with preAchieve
    /// 0, 1 and 2 are added, while the config entry with preAchieve 3 (the new one's counterpart)
    /// is not, so it is not added twice.
    /// </summary>
    protected void GetAchieveSingleInfoList(AchieveTotalInfo.Type _type, int _targetType, int _curTargetID)
    {
        // Requires _targetType to exist in the lookup; the Dictionary indexer throws
        // KeyNotFoundException otherwise.
        List<AchieveSingleInfo> tempInfoBackList = achieveSingleInfoBackDic[_targetType];

        for (int i = 0; i < tempInfoBackList.Count; i++)
        {
            if (tempInfoBackList[i].achievementRef.preAchieve < _curTargetID)
            {
                tempInfoBackList[i].SetState();

                // A missing category stops the whole walk after logging.
                if (!achieveSingleInfoDic.ContainsKey(_type))
                {
                    UnityEngine.Debug.LogError("字典内没有找到该Key值");
                    return;
                }

                AchieveSingleInfo infoCheck = achieveSingleInfoDic[_type].Find((AchieveSingleInfo tempinfo) =>
                    {
                        return tempinfo.achievementRef.id == tempInfoBackList[i].achievementRef.id;
                    }
                 );

                // Entries already present are refreshed rather than added again.
                if (infoCheck == null)
                {
                    achieveSingleInfoDic[_type].Add(tempInfoBackList[i]);
                }
                else
                {
                    infoCheck.SetState();
                }
            }
            else
            {
                continue;
            }
        }
    }

    /// <summary>
    /// The category comes from the first configured entry of _targetType, and every entry of that
    /// target type is refreshed and added if absent; an unknown target type leaves the list empty
    /// and returns None.
    /// </summary>
    protected AchieveTotalInfo.Type SetAchieveAllIsFinish(int _targetType)
    {
        AchieveTotalInfo.Type resultType;

        List<AchieveSingleInfo> tempInfoBackList = new List<AchieveSingleInfo>();

        resultType = AchieveTotalInfo.Type.None;

        if (achieveSingleInfoBackDic.ContainsKey(_targetType))
        {
            tempInfoBackList = achieveSingleInfoBackDic[_targetType];
        }

        if (tempInfoBackList.Count > 0)
        {
            resultType = tempInfoBackList[0].CurType;
        }


        for (int i = 0; i < tempInfoBackList.Count; i++)
        {
            tempInfoBackList[i].SetState();

            if (!achieveSingleInfoDic.ContainsKey(resultType))
            {
                UnityEngine.Debug.LogError("字典内没有找到该Key值");
            }

            AchieveSingleInfo infoCheck = achieveSingleInfoDic[resultType].Find((AchieveSingleInfo tempinfo) =>
                {
                    return tempinfo.achievementRef.id == tempInfoBackList[i].achievementRef.id;
                }
             );

            if (infoCheck == null)
            {
                achieveSingleInfoDic[resultType].Add(tempInfoBackList[i]);
            }
            else
            {
                infoCheck.SetState();
            }
        }

        return resultType;
    }

    /// <summary>
    /// Finished divided by total, clamped to 0..1; for example, 3 finished of 12 gives 0.25, and an
    /// unconfigured category gives 0.
    /// </summary>
    public float GetCurAchieveTypeProcessRate(AchieveTotalInfo.Type _type)
    {
        float processRate = 0;

        if (achieveNumDic.ContainsKey(_type))
        {
            int totalNum = achieveNumDic[_type];
            int isFinishNum = 0;

            if (isFinishAchieveDic.ContainsKey(_type))
            {
                isFinishNum = isFinishAchieveDic[_type];
            }

            processRate = isFinishNum / (float)totalNum;

        }

        return Mathf.Clamp01(processRate);
    }

    /// <summary>
    /// Formats finished over total, for example "3/12", and returns an empty string for an
    /// unconfigured category.
    /// </summary>
    public string GetCurAchieveTypeProcess(AchieveTotalInfo.Type _type)
    {
        string resultStr = string.Empty;

        if (achieveNumDic.ContainsKey(_type))
        {
            int totalNum = achieveNumDic[_type];
            int isFinishNum = 0;

            if (isFinishAchieveDic.ContainsKey(_type))
            {
                isFinishNum = isFinishAchieveDic[_type];
            }

            resultStr = isFinishNum + "/" + totalNum;
        }

        return resultStr;
    }

    /// <summary>
    /// Counts claimable entries in the category, creating an empty list when it is missing.
    /// </summary>
    protected void UpdateCanGetRewardAchieveDic(AchieveTotalInfo.Type _type)
    {
        int canGetRewardNum = 0;

        if (!achieveSingleInfoDic.ContainsKey(_type))
        {
            achieveSingleInfoDic[_type] = new List<AchieveSingleInfo>();
        }

        List<AchieveSingleInfo> tempInfoList = achieveSingleInfoDic[_type];

        for (int i = 0; i < tempInfoList.Count; i++)
        {
            if (tempInfoList[i].CurState == AchieveSingleInfo.State.FinishCanGetReward)
            {
                canGetRewardNum++;
            }
        }

        if (!canGetRewardAchieveDic.ContainsKey(_type))
        {
            canGetRewardAchieveDic.Add(_type, canGetRewardNum);
        }
        else
        {
            canGetRewardAchieveDic[_type] = canGetRewardNum;
        }

        // Both assignments only trigger their setters, which recompute the reward flag, red point
        // and closest-to-complete achievement from the updated counts.
        this.IsHaveAchieveRewardCanGet = false;

        this.CurAlmostGetedAchieve = null;

        if (this.UpdateCanGetRewardAchieveDicEvent != null)
        {
            this.UpdateCanGetRewardAchieveDicEvent();
        }
    }

    /// <summary>
    /// Counts entries that are finished, whether or not the reward was taken; expects the category
    /// list to already exist.
    /// </summary>
    protected void UpdateisFinishAchieveDic(AchieveTotalInfo.Type _type)
    {
        int IsFinishNum = 0;

        List<AchieveSingleInfo> tempInfoList = achieveSingleInfoDic[_type];

        for (int i = 0; i < tempInfoList.Count; i++)
        {
            if (tempInfoList[i].CurState == AchieveSingleInfo.State.FinishCanGetReward || tempInfoList[i].CurState == AchieveSingleInfo.State.FinishGotReward)
            {
                IsFinishNum++;
            }
        }

        if (!isFinishAchieveDic.ContainsKey(_type))
        {
            isFinishAchieveDic.Add(_type, IsFinishNum);
        }
        else
        {
            isFinishAchieveDic[_type] = IsFinishNum;
        }
    }

    /// <summary>
    /// 弹出成就弹出框
    /// </summary>
    /// <param name="_info"></param>
    protected void OpenAchieveShowWnd(AchieveSingleInfo _info)
    {
        // Only claimable entries not already queued are added, so one achievement never opens the
        // window twice.
        if (_info.CurState == AchieveSingleInfo.State.FinishCanGetReward && !curShowInfoList.Contains(_info))
        {
            curShowInfoList.Add(_info);
            GameCenter.uIMng.GenGUI(GUIType.ACHIEVESHOW, true);
        }
    }

    /// <summary>
    /// Lower state values sort first and equal states sort by config id ascending; for example, ids
    /// 7 and 4 in the same state return 3, so 4 comes first, and only the sign of int.MinValue or
    /// int.MaxValue matters.
    /// </summary>
    protected int SortedDic(AchieveSingleInfo _e1, AchieveSingleInfo _e2)
    {
        if (_e1.CurState < _e2.CurState)
        {
            return int.MinValue;
        }
        else if (_e1.CurState == _e2.CurState)
        {
            return _e1.achievementRef.id - _e2.achievementRef.id;
        }
        else
        {
            //此时e1>e2
            return int.MaxValue;
        }
    }

    /// <summary>
    /// Same red-point rule as the IsHaveAchieveRewardCanGet setter, but reads the stored flag
    /// without recounting and needs curAchieveTotalInfo to be set.
    /// </summary>
    public void UpdateAchieveRedPoint()
    {
        //如果当前经验等级完成，则可以显示小红点
        if (curAchieveTotalInfo.CurAchieveLevelExpProcessRate >= 1 || IsHaveAchieveRewardCanGet == true)
        {
            if (GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Achievement))
            {
                GameCenter.mainPlayerMng.AddRedPoint(FunctionTipTag.Achievement);
            }
            else
            {
                GameCenter.mainPlayerMng.DeleteRedPoint(FunctionTipTag.Achievement);
            }
        }
        else
        {
            GameCenter.mainPlayerMng.DeleteRedPoint(FunctionTipTag.Achievement);
        }
    }

    /// <summary>
    /// 通过成就等级获取成就属性
    /// </summary>
    /// <param name="_level"></param>
    public string GetAchieveAttriAlongLevel(int _level)
    {
        // Produces the level name on the first line, then one line per property, each made of its
        // stats label followed by its growth value; a missing level ref or a null label returns an
        // empty string and drops any text already built.
        string result = string.Empty;

        AchieveLevelRef tempAchieveLevelRef = ConfigMng.Instance.GetAchieveLevelRef(_level);

        if (tempAchieveLevelRef != null)
        {
            string levelName = tempAchieveLevelRef.achieveLevelName;

            string attriStr = string.Empty;

            List<EntourageProp> propList = tempAchieveLevelRef.achieveProp;

            //遍历属性list
            for (int i = 0; i < propList.Count; i++)
            {
                string statsStr = ConfigMng.Instance.GetAttributeTypeRef(propList[i].tag).stats;

                if (statsStr == null)
                {
                    UnityEngine.Debug.LogError("成就配置表有问题找王五");
                    return string.Empty;
                }

                string valueStr = propList[i].growsValue.ToString();

                attriStr += statsStr + valueStr + "\n";
            }

            result += levelName + "\n" + attriStr;
        }
        else
        {
            UnityEngine.Debug.LogError("成就配置表有问题找王五");
            return string.Empty;
        }

        return result;
    }

    #endregion

}
