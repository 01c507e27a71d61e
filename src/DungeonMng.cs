/*
 * Keeps the client-side state for dungeons, team matching, battlefield matching and the top-PK
 * ready flag. It fills that state from server packets and exposes it to the UI through properties
 * and Action callbacks. Init registers one handler per message code with MsgHander and resets the
 * fields; UnRegist removes the same handlers and resets again; CreateNew runs both in that order
 * when reusing the instance. Each S2C_ handler casts the packet to its expected type, updates a
 * dictionary, list or field, and then invokes the matching Action if a listener is attached. The
 * C2S_ methods only send requests, and their effects come back later through the handlers, for
 * example a match request answered by S2C_StartMatch filling DGMatchIDDic.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;
using UnityEngine;

/// <summary>
/// Single manager reached through GameCenter.dungeonMng; other managers and the UI read its public
/// fields and subscribe to its Action members.
/// </summary>
public class DungeonMng
{
    // 副本列表
    protected FDictionary dungeonInfoDictionary = new FDictionary();
    // 可扫荡的副本序列号队列
    protected List<int> canSweepDungeonList = new List<int>();
    /// <summary>
    /// Returns the live list rather than a copy, so a caller holding it sees the next
    /// S2C_GotDGFreeNum refill it in place.
    /// </summary>
    public List<int> CanSweepDungeonList
    {
        get { return canSweepDungeonList; }
    }
    // 副本列表更新通知
    public Action OnDungeonInfoListUpdate;
    // 副本重置列表更新通知
    public Action OnDungeonResetUpdate;
    // 当前扫荡副本ID
    protected int curDungeonSweepID;
    /// <summary>
    /// Set by both C2S_RequestSingleIntoDG and C2S_RequestDgSweep before their requests go out, and
    /// reset to 0 by Init and UnRegist.
    /// </summary>
    public int CurDungeonSweepID
    {
        get { return curDungeonSweepID; }
        set { curDungeonSweepID = value; }
    }
    // 扫荡奖励信息列表
    public List<EquipmentInfo> dungeonSweepList = new List<EquipmentInfo>();
    // 副本扫荡返回通知
    public Action OnDungeonSweepUpdate;

    // 当前选择的章节数据
    public DungeonChapter curChooseChapter;
    // 已进入副本次数
    public int dungenTimes = 0;
    // 已领取的宝箱列表
    public List<int> haveGetRewardList = new List<int>();
    // 宝箱列表更新通知
    public Action OnChapterRewardUpdate;
    // 当前章节ID
    public int CurPassId;
    // 当前体力次数
    public int CurPhiscTime;
    // 体力次数刷新
    public Action OnPhiscTimeUpdate;
    // 当前选中的任务难度
    public int CurChapterDiff = 0;
    // 当前场景ID
    public int dungenSceneId = 0;
    // 是否是副本场景
    public bool isDungenScene;
    // 是否从任务进入
    public bool isGoDungenFormTask;

    // 副本时间
    protected int dungeonTime = -1;
    /// <summary>
    /// Holds -1 until a time packet arrives, and C2S_RequestQuitDG sets it back to -1 before
    /// sending the quit request.
    /// </summary>
    public int DungeonTime
    {
        get { return dungeonTime; }
        set { dungeonTime = value; }
    }
    // 本地时间底
    protected int synchroTime;
    /// <summary>
    /// Set by S2C_GotDGTime to the remaining length plus the main player's current time, so it is
    /// an end time on the same clock as CurTime.
    /// </summary>
    public int SynchroTime
    {
        get { return synchroTime; }
        set { synchroTime = value; }
    }
    // 副本时间更新通知
    public Action OnDungeonTimeUpdate;

    // 经验副本波次
    protected int expTrialWave;
    /// <summary>
    /// Written only by S2C_GotExpTrialWaveNum from the packet's num field.
    /// </summary>
    public int ExpTrialWave
    {
        get { return expTrialWave; }
        set { expTrialWave = value; }
    }
    // 经验副本波次更新通知
    public Action OnExpTrialWaveUpdate;

    // 副本组ID
    protected int matchDGGroupID;
    /// <summary>
    /// Init and UnRegist set this to -10; a sort 1 start or stop packet then replaces it with the
    /// group id from the dungeon config.
    /// </summary>
    public int MatchDGGroupID
    {
        get { return matchDGGroupID; }
        set { matchDGGroupID = value; }
    }
    // 副本ID
    protected int diffID;
    /// <summary>
    /// Dungeon id from the latest sort 1 start-match packet; reset to -10 alongside MatchDGGroupID.
    /// </summary>
    public int DiffID
    {
        get { return diffID; }
        set { diffID = value; }
    }
    // 副本ID字典
    protected Dictionary<int, int> dgMatchIDDic = new Dictionary<int, int>();
    /// <summary>
    /// Maps a dungeon group id to the dungeon id being matched in it. A group already present keeps
    /// its first dungeon id, because S2C_StartMatch only adds a missing key. IsDungeonMatch reports
    /// true while the map has any entry.
    /// </summary>
    public Dictionary<int, int> DGMatchIDDic
    {
        get { return dgMatchIDDic; }
    }
    // 副本匹配通知
    public Action OnDungeonMatchUpdate;

    // 副本匹配玩家字典
    protected FDictionary dgMatchPlayerDic = new FDictionary();
    /// <summary>
    /// Keyed by member name with DungeonInfo values; S2C_MatchSucc only adds to it, and
    /// S2C_MatchFinishClearCaches, Init or UnRegist empty it.
    /// </summary>
    public FDictionary DGMatchPlayerDic
    {
        get { return dgMatchPlayerDic; }
    }

    // 副本匹配成功ID
    protected int matchSuccGroupID;
    /// <summary>
    /// Set from the config group id on a sort 1 match success; Init and UnRegist do not reset it,
    /// so it keeps the last value.
    /// </summary>
    public int MatchSuccGroupID
    {
        get { return matchSuccGroupID; }
        set { matchSuccGroupID = value; }
    }
    // 副本匹配玩家通知
    public Action OnDGMatchPlayerUpdate;

    // 取消匹配通知
    public Action OnStoptMatchUpdate;
    // 匹配准备界面取消匹配通知
    public Action OnMatchReadyCancleUpdate;

    // 匹配准备界面匹配成功名字
    protected string matchReadySuccName;
    /// <summary>
    /// Name from the latest ready packet, which is also appended to MatchReadySuccList.
    /// </summary>
    public string MatchReadySuccName
    {
        get { return matchReadySuccName; }
        set { matchReadySuccName = value; }
    }
    // 匹配准备界面匹配成功列表
    protected List<string> matchReadySuccList = new List<string>();
    /// <summary>
    /// Holds each ready player's name once. It is cleared by a ready-cancel packet, the finish
    /// packet, Init or UnRegist.
    /// </summary>
    public List<string> MatchReadySuccList
    {
        get { return matchReadySuccList; }
    }
    // 匹配准备界面匹配成功通知
    public Action OnMatchReadySuccUpdate;
    // 清除组队匹配数据通知
    public Action OnClearMatchInfoEvent;

    // 当前匹配成功的战场ID
    protected int matchBattleID;
    /// <summary>
    /// Set from a sort 2 start or stop packet; a stop packet ends with it back at 0.
    /// </summary>
    public int MatchBattleID
    {
        get { return matchBattleID; }
        set { matchBattleID = value; }
    }
    // 匹配中的战场列表
    protected List<int> matchBattleIDList = new List<int>();
    /// <summary>
    /// Battlefield ids currently queued, each held once; a sort 2 stop packet removes its id.
    /// </summary>
    public List<int> MatchBattleIDList
    {
        get { return matchBattleIDList; }
    }
    // 战场匹配成功通知
    public Action OnSuccMatchBattleUpdate;
    // 取消匹配战场通知
    public Action OnCancleBattleMatchUpdate;
    // 战场确认弹窗信息通知
    public Action OnBattleSureInfoUpdate;

    // 是否需要打开副本准备窗口
    protected bool isNeedOpenDungeonReady;
    /// <summary>
    /// Set when a dungeon match succeeds while a LoadingWnd is open, in place of opening the ready
    /// window at once; nothing in this class clears it.
    /// </summary>
    public bool IsNeedOpenDungeonReady
    {
        get { return isNeedOpenDungeonReady; }
        set { isNeedOpenDungeonReady = value; }
    }
    // 是否打开战场准备窗口
    protected bool isNeedOpenBattleReady;
    /// <summary>
    /// Same deferral as IsNeedOpenDungeonReady, but for the sort 2 battlefield confirm window.
    /// </summary>
    public bool IsNeedOpenBattleReady
    {
        get { return isNeedOpenBattleReady; }
        set { isNeedOpenBattleReady = value; }
    }
    // 是否打开巅峰对决准备窗口
    protected bool isNeedOpenToppkReady;
    /// <summary>
    /// Same deferral for the sort 3 top-PK confirm window.
    /// </summary>
    public bool IsNeedOpenToppkReady
    {
        get { return isNeedOpenToppkReady; }
        set { isNeedOpenToppkReady = value; }
    }

    // 当前副本组ID
    protected int curDungeonGroupID = 1;
    // 当前副本组ID
    public int CurDungeonGroupID
    {
        get { return curDungeonGroupID; }
        set { curDungeonGroupID = value; }
    }

    /// <summary>
    /// 创建新对象
    /// </summary>
    public static DungeonMng CreateNew()
    {
        // On a first call a new instance is built and initialised. Otherwise the existing one
        // unregisters before Init registers again, so each message code keeps a single handler,
        // and references already held to GameCenter.dungeonMng stay valid.
        if (GameCenter.dungeonMng == null)
        {
            DungeonMng mng = new DungeonMng();
            mng.Init();
            return mng;
        }
        else
        {
            GameCenter.dungeonMng.UnRegist();
            GameCenter.dungeonMng.Init();
            return GameCenter.dungeonMng;
        }
    }

    /// <summary>
    /// 通过副本ID找到副本信息
    /// </summary>
    public DungeonInfo GetDungeonInfoById(int _id)
    {
        // Keys are the group_id values from the d206 packet, so _id is matched against those.
        // Returns null when the key is missing or the stored object is not a DungeonInfo.
        if (dungeonInfoDictionary.ContainsKey(_id))
        {
            return dungeonInfoDictionary[_id] as DungeonInfo;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    protected void Init()
    {
        // Each message code is bound to one handler here. UnRegist must list the same pairs, or a
        // handler would survive a CreateNew and run twice.
        MsgHander.Regist(0xd206, S2C_GotDGFreeNum);
        MsgHander.Regist(0xd217, S2C_StartMatch);
        MsgHander.Regist(0xd215, S2C_StoptMatch);
        MsgHander.Regist(0xd218, S2C_MatchSucc);
        MsgHander.Regist(0xd216, S2C_MatchReadyCancle);
        MsgHander.Regist(0xd219, S2C_MatchReadySucc);
        MsgHander.Regist(0xd301, S2C_MatchFinishClearCaches);
        MsgHander.Regist(0xd223, S2C_GotDGTime);
        MsgHander.Regist(0xd224, S2C_GotExpTrialWaveNum);
        MsgHander.Regist(0xe127, S2C_GotDungeonSweepReward);
        MsgHander.Regist(0xd411, S2C_GotRewardState);
        MsgHander.Regist(0xd412, S2C_GetPhysicalTimes);
        // These resets match the values UnRegist writes, so a new instance and a reused one start
        // from the same state.
        CurDungeonGroupID = 1;
        CurDungeonSweepID = 0;
        matchBattleID = 0;
        matchBattleIDList.Clear();
        matchDGGroupID = -10;
        diffID = -10;
        dungeonInfoDictionary.Clear();
        dgMatchIDDic.Clear();
        dgMatchPlayerDic.Clear();
        matchReadySuccList.Clear();
        canSweepDungeonList.Clear();
        dungeonSweepList.Clear();
    }
    /// <summary>
    /// 反注册
    /// </summary>
    protected void UnRegist()
    {
        // Mirrors the registrations in Init, pair for pair.
        MsgHander.UnRegist(0xd206, S2C_GotDGFreeNum);
        MsgHander.UnRegist(0xd217, S2C_StartMatch);
        MsgHander.UnRegist(0xd215, S2C_StoptMatch);
        MsgHander.UnRegist(0xd218, S2C_MatchSucc);
        MsgHander.UnRegist(0xd216, S2C_MatchReadyCancle);
        MsgHander.UnRegist(0xd219, S2C_MatchReadySucc);
        MsgHander.UnRegist(0xd301, S2C_MatchFinishClearCaches);
        MsgHander.UnRegist(0xd223, S2C_GotDGTime);
        MsgHander.UnRegist(0xd224, S2C_GotExpTrialWaveNum);
        MsgHander.UnRegist(0xe127, S2C_GotDungeonSweepReward);
        MsgHander.UnRegist(0xd411, S2C_GotRewardState);
        MsgHander.UnRegist(0xd412, S2C_GetPhysicalTimes);
        dungeonInfoDictionary.Clear();
        dgMatchIDDic.Clear();
        dgMatchPlayerDic.Clear();
        matchReadySuccList.Clear();
        canSweepDungeonList.Clear();
        dungeonSweepList.Clear();
        // Also zeroes CurChapterDiff and dungenSceneId, which Init leaves alone.
        CurDungeonGroupID = 1;
        CurDungeonSweepID = 0;
        matchDGGroupID = -10;
        matchBattleIDList.Clear();
        diffID = -10;
        matchBattleID = 0;
        CurChapterDiff = 0;
        dungenSceneId = 0;
    }

    /// <summary>
    /// 接收 允许扫荡的副本列表
    /// </summary>
    protected void S2C_GotDGFreeNum(Pt _info)
    {
        // The table is cleared before the null check, so a packet that fails the cast still
        // empties dungeonInfoDictionary without firing the callback.
        pt_copy_times_d206 info = _info as pt_copy_times_d206;
        dungeonInfoDictionary.Clear();
        if (info != null)
        {
            int count = info.copys.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    copy_times data = info.copys[i];
                    // If two entries share a group_id, the first one is kept and later ones are
                    // skipped.
                    if (!dungeonInfoDictionary.ContainsKey((Int32)data.group_id))
                    {
                        dungeonInfoDictionary[(Int32)data.group_id] = new DungeonInfo(data);
                    }
                }
            }
            // The passed list fully replaces the sweepable list on every packet.
            canSweepDungeonList.Clear();
            for (int i = 0; i < info.passed.Count; i++)
            {
                canSweepDungeonList.Add((int)info.passed[i]);
            }
            // CurPassId takes the first passed id, for example passed [5, 7] gives 5. With an
            // empty list it keeps whatever value it had before.
            if(canSweepDungeonList.Count >= 1) 
            {
                CurPassId = canSweepDungeonList[0];
            }
            if (OnDungeonInfoListUpdate != null)
            {
                OnDungeonInfoListUpdate();
            }
        }
    }
    /// <summary>
    /// 开始匹配
    /// </summary>
    protected void S2C_StartMatch(Pt _info)
    {
        pt_start_match_d217 info = _info as pt_start_match_d217;
        if (info != null)
        {
            // sort selects the queue: 1 updates dungeon matching, 2 battlefield matching, and 3
            // only sets the top-PK flag.
            if (info.sort == 1)
            {
                DungeonRef dungeonRef = ConfigMng.Instance.GetDungeonRef((int)info.id);
                if (dungeonRef != null)
                {
                    // The group id comes from the config entry for the dungeon id in the packet,
                    // not from the packet itself.
                    MatchDGGroupID = dungeonRef.dugnengroupID;
                    DiffID = (int)info.id;
                    // A second start for the same group leaves the earlier dungeon id in place,
                    // while DiffID still takes the new id.
                    if (!DGMatchIDDic.ContainsKey(MatchDGGroupID))
                    {
                        DGMatchIDDic.Add(MatchDGGroupID, DiffID);
                    }
                    if (OnDungeonMatchUpdate != null)
                    {
                        OnDungeonMatchUpdate();
                    }
                }
                else
                {
                    // When the config entry is missing, nothing is recorded and
                    // OnDungeonMatchUpdate is not raised.
                    Debug.LogError("副本表中找不到id为：" + (int)info.id + " 的配置，请找策划人员李明配置。");
                }
            }
            else if (info.sort == 2)
            {
                // MatchBattleID takes the new id, and the list gains it only once even if the
                // packet repeats.
                MatchBattleID = (int)info.id;
                if (!matchBattleIDList.Contains(MatchBattleID))
                {
                    matchBattleIDList.Add(MatchBattleID);
                }
                if (OnSuccMatchBattleUpdate != null)
                {
                    OnSuccMatchBattleUpdate();
                }
            }
            else if (info.sort == 3)
            {
                // Sort 3 sets the flag and raises no callback from this class.
                GameCenter.toppkMng.isMatchToppk = true;
            }
        }
    }

    /// <summary>
    /// 取消匹配
    /// </summary>
    protected void S2C_StoptMatch(Pt _info)
    {
        pt_stop_match_d215 info = _info as pt_stop_match_d215;
        if (info != null)
        {
            if (info.sort == 1)
            {
                // If the config entry is missing, MatchDGGroupID keeps its earlier value, and the
                // removal below uses that value.
                DungeonRef dungeonRef = ConfigMng.Instance.GetDungeonRef((int)info.id);
                if (dungeonRef != null)
                {
                    MatchDGGroupID = dungeonRef.dugnengroupID;
                }
                else
                {
                    Debug.LogError("副本表中找不到id为：" + (int)info.id + " 的配置，请找策划人员李明配置。");
                }
                if (DGMatchIDDic.ContainsKey(MatchDGGroupID))
                {
                    DGMatchIDDic.Remove(MatchDGGroupID);
                }
                if (OnStoptMatchUpdate != null)
                {
                    OnStoptMatchUpdate();
                }
            }
            else if (info.sort == 2)
            {
                // The id is recorded only so it can be removed from the queue list, and then
                // MatchBattleID is reset to 0.
                MatchBattleID = (int)info.id;
                if (matchBattleIDList.Contains(MatchBattleID))
                {
                    matchBattleIDList.Remove(MatchBattleID);
                }
                MatchBattleID = 0;
                if (OnCancleBattleMatchUpdate != null)
                {
                    OnCancleBattleMatchUpdate();
                }
            }
            else if (info.sort == 3)
            {
                GameCenter.toppkMng.isMatchToppk = false;
            }
        }
    }

    /// <summary>
    /// 匹配成功
    /// </summary>
    protected void S2C_MatchSucc(Pt _info)
    {
        pt_match_succ_d218 info = _info as pt_match_succ_d218;
        // The main player is stopped before the null check, so this happens for any packet routed
        // here.
        GameCenter.curMainPlayer.GoNormal();
        GameCenter.curMainPlayer.StopForCheckMsg();
        if (info != null)
        {
            if (info.sort == 1)
            {
                // The ready window opens at once only when no LoadingWnd exists; otherwise the
                // flag is raised so it can be opened later.
                if (GameCenter.uIMng.GetGui<LoadingWnd>(string.Empty) == null)
                {
                    GameCenter.uIMng.SwitchToUI(GUIType.DUNGEONREADY, GUIType.NONE);
                }
                else
                {
                    IsNeedOpenDungeonReady = true;
                }
                // count is read before the config lookup, and members are added even when that
                // lookup fails.
                int count = info.memebers.Count;
                DungeonRef dungeonRef = ConfigMng.Instance.GetDungeonRef((int)info.id);
                if (dungeonRef != null)
                {
                    MatchSuccGroupID = dungeonRef.dugnengroupID;
                }
                else
                {
                    Debug.LogError("副本表中找不到id为：" + (int)info.id + " 的配置，请找策划人员李明配置。");
                }
                if (count > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        match_succ_list data = info.memebers[i];
                        // Names already present keep their first entry. The dictionary is not
                        // cleared here, so repeated successes accumulate players until the finish
                        // packet clears them.
                        if (!dgMatchPlayerDic.ContainsKey(data.name))
                        {
                            dgMatchPlayerDic[data.name] = new DungeonInfo(data);
                        }
                    }
                }
                if (OnDGMatchPlayerUpdate != null)
                {
                    OnDGMatchPlayerUpdate();
                }
            }
            else if (info.sort == 2)
            {
                if (GameCenter.uIMng.GetGui<LoadingWnd>(string.Empty) == null)
                {
                    GameCenter.uIMng.SwitchToUI(GUIType.BATTLESURE, GUIType.NONE);
                }
                else
                {
                    IsNeedOpenBattleReady = true;
                }
                if (OnBattleSureInfoUpdate != null)
                {
                    OnBattleSureInfoUpdate();
                }
            }
            else if (info.sort == 3)
            {
                // A top-PK success clears isMatchToppk before the confirm window opens or is
                // deferred.
                GameCenter.toppkMng.isMatchToppk = false;
                if (GameCenter.uIMng.GetGui<LoadingWnd>(string.Empty) == null)
                {
                    GameCenter.uIMng.SwitchToUI(GUIType.TOPPKSURE, GUIType.NONE);
                }
                else
                {
                    IsNeedOpenToppkReady = true;
                }
            }
        }
    }

    /// <summary>
    /// 匹配准备界面取消匹配
    /// </summary>
    protected void S2C_MatchReadyCancle(Pt _info)
    {
        pt_match_ready_cancel_d216 info = _info as pt_match_ready_cancel_d216;
        if (info != null)
        {
            // Closes the dungeon ready window and drops the ready names before notifying
            // listeners.
            GameCenter.uIMng.ReleaseGUI(GUIType.DUNGEONREADY);
            matchReadySuccList.Clear();
            if (OnMatchReadyCancleUpdate != null)
            {
                OnMatchReadyCancleUpdate();
            }
        }
    }

    /// <summary>
    /// 匹配准备界面匹配准备完成
    /// </summary>
    protected void S2C_MatchReadySucc(Pt _info)
    {
        pt_submit_ready_d219 info = _info as pt_submit_ready_d219;
        if (info != null)
        {
            MatchReadySuccName = info.name;
            // A repeated ready packet for the same name updates MatchReadySuccName but does not
            // duplicate the list entry.
            if (!matchReadySuccList.Contains(MatchReadySuccName))
            {
                matchReadySuccList.Add(MatchReadySuccName);
            }
            if (OnMatchReadySuccUpdate != null)
            {
                OnMatchReadySuccUpdate();
            }
        }
    }

    /// <summary>
    /// 退出队伍清除实体缓存通知
    /// </summary>
    protected void S2C_MatchFinishClearCaches(Pt _info)
    {
        pt_match_finish_d301 info = _info as pt_match_finish_d301;
        if (info != null)
        {
            // Clears every matching cache at once, which also makes IsDungeonMatch return false.
            // It leaves MatchDGGroupID, DiffID and MatchSuccGroupID unchanged.
            dgMatchIDDic.Clear();
            dgMatchPlayerDic.Clear();
            matchReadySuccList.Clear();
            matchBattleID = 0;
            matchBattleIDList.Clear();
            if (OnClearMatchInfoEvent != null)
            {
                OnClearMatchInfoEvent();
            }
        }
    }

    /// <summary>
    /// 获取当前副本时间
    /// </summary>
    protected void S2C_GotDGTime(Pt _info)
    {
        pt_copy_exist_time_d223 info = _info as pt_copy_exist_time_d223;
        if (info != null)
        {
            // Example: time_len 300 arriving when CurTime is 1000 gives DungeonTime 300 and
            // SynchroTime 1300.
            DungeonTime = info.time_len;
            SynchroTime = DungeonTime + GameCenter.mainPlayerMng.CurTime;
            if (OnDungeonTimeUpdate != null)
            {
                OnDungeonTimeUpdate();
            }
        }
    }

    /// <summary>
    /// 接收经验副本波次
    /// </summary>
    protected void S2C_GotExpTrialWaveNum(Pt _info)
    {
        pt_crowd_num_d224 info = _info as pt_crowd_num_d224;
        if (info != null)
        {
            ExpTrialWave = info.num;
            if (OnExpTrialWaveUpdate != null)
            {
                OnExpTrialWaveUpdate();
            }
        }
    }

    /// <summary>
    /// 接收扫荡宝箱
    /// </summary>
    protected void S2C_GotDungeonSweepReward(Pt _info)
    {
        pt_ret_fast_copy_e127 info = _info as pt_ret_fast_copy_e127;
        // The reward list is cleared before the null check, so a failed cast also leaves it empty.
        dungeonSweepList.Clear();
        if (info != null)
        {
            // A missing dungeon id is only logged, and the reward items below are still listed and
            // shown.
            if (!dungeonInfoDictionary.ContainsKey((Int32)info.id))
            {
                Debug.Log("副本列表中找不到ID为" + info.id + "的对象，修改状态失败!");
            }
            else
            {
                DungeonInfo info2 = dungeonInfoDictionary[(Int32)info.id] as DungeonInfo;
                if (info2 != null)
                {
                    info2.Update(info);
                }
            }
            for (int i = 0; i < info.items.Count; i++)
            {
                int id = (int)info.items[i].item_id;
                int num = (int)info.items[i].item_num;
                // Each item is wrapped as a preview EquipmentInfo from its id and count, only for
                // display.
                dungeonSweepList.Add(new EquipmentInfo(id, num, EquipmentBelongTo.PREVIEW));
            }
            if (dungeonSweepList != null)
            {
                // The gift type is set before the reward animation runs, and that animation runs
                // only when the current stage is a PlayGameStage.
                GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
                PlayGameStage playGameStage = GameCenter.curGameStage as PlayGameStage;
                if (playGameStage != null)
                {
                    playGameStage.RandomBoxReward(dungeonSweepList);
                }
            }
            if (OnDungeonSweepUpdate != null)
            {
                OnDungeonSweepUpdate();
            }
        }
    }

    /// <summary>
    /// 获取奖励领取状态
    /// </summary>
    protected void S2C_GotRewardState(Pt _info)
    {
        pt_copy_time_rewards_d411 info = _info as pt_copy_time_rewards_d411;
        if (info != null)
        {
            // The entered count and the claimed-box list are both replaced from the packet on each
            // update.
            dungenTimes = (int)info.copy_time;
            haveGetRewardList.Clear();
            for (int i = 0; i < info.copy_time_rewards_list.Count; i++)
            {
                int times = (int)info.copy_time_rewards_list[i];
                haveGetRewardList.Add(times);
            }
            if (OnChapterRewardUpdate != null)
            {
                OnChapterRewardUpdate();
            }
        }
    }

    /// <summary>
    /// 获取体力剩余次数
    /// </summary>
    protected void S2C_GetPhysicalTimes(Pt _info)
    {
        pt_stamina_time_d412 info = _info as pt_stamina_time_d412;
        if (info != null)
        {
            // The count only changes when the cast succeeds, but OnPhiscTimeUpdate fires either
            // way.
            CurPhiscTime = (int)info.stamina_data;
        }
        if (OnPhiscTimeUpdate != null)
        {
            OnPhiscTimeUpdate();
        }
    }

    /// <summary>
    /// 请求 允许的副本列表
    /// </summary>
    public void C2S_RequestDGFreeNum()
    {
        // The reply arrives as the d206 packet handled by S2C_GotDGFreeNum, which rebuilds the
        // dungeon table.
        NetMsgMng.SendMsg(new pt_action_d002()
        {
            action = (int)MSG_DUNGEON.REQ_COPY_TIMES
        });
    }

    /// <summary>
    /// 请求 进入副本
    /// </summary>
    public void C2S_RequestSingleIntoDG(int _id)
    {
        // dungenSceneId only changes when the dungeon has a config entry; otherwise the previous
        // scene id stays.
        DungeonRef dungeonRef = ConfigMng.Instance.GetDungeonRef(_id);
        if (dungeonRef != null)
        {
            dungenSceneId = dungeonRef.dungeonScene;
        }
        CurDungeonSweepID = _id;
        // CurDungeonSweepID and CurDungeonGroupID are updated before the request is sent, whether
        // or not the server accepts it.
        SetDungeonGroupID(CurDungeonSweepID);
        // This request carries a fresh serial id from NetMsgMng, unlike the reset and reward
        // requests.
        NetMsgMng.SendMsg(new pt_action_int_d003()
        {
            action = (int)MSG_DUNGEON.REQ_COPY_ENTER,
            data = (ulong)_id,
            seq = NetMsgMng.CreateNewSerializeID()
        });
    }

    /// <summary>
    /// 重置副本CD
    /// </summary>
    public void C2S_RequestResetDG(int _id)
    {
        // Sends the dungeon id with no serial id, and this class registers no handler for a reply.
        NetMsgMng.SendMsg(new pt_action_int_d003()
        {
            action = (int)MSG_DUNGEON.REQ_RESET_CD,
            data = (ulong)_id
        });
    }

    /// <summary>
    /// 请求匹配
    /// </summary>
    public void C2S_RequestMatch(int _id)
    {
        // The id is sent as uint; the server's answer comes back through S2C_StartMatch.
        NetMsgMng.SendMsg(new pt_req_match_d214()
        {
            id = (uint)_id
        });
    }

    /// <summary>
    /// 退出匹配队列
    /// </summary>
    public void C2S_MatchQueueCancle(int _sort, int _id)
    {
        // _sort uses the same values as the sort field of the start and stop packets, and
        // confirmation arrives through S2C_StoptMatch.
        NetMsgMng.SendMsg(new pt_action_two_int_d012()
        {
            action = (int)MSG_DUNGEON.CANCLE_DO_MATCH,
            data_One = (ulong)_sort,
            data_Two = (ulong)_id
        });
    }

    /// <summary>
    /// 匹配准备界面_取消匹配
    /// </summary>
    public void C2S_MatchReadyWndCancle()
    {
        NetMsgMng.SendMsg(new pt_action_d002()
        {
            action = (int)MSG_DUNGEON.CANCLE_READY_MATCH
        });
    }

    /// <summary>
    /// 匹配准备界面_匹配准备完成
    /// </summary>
    public void C2S_MatchReadyWndReady()
    {
        NetMsgMng.SendMsg(new pt_action_d002()
        {
            action = (int)MSG_DUNGEON.SUBMIT_READY
        });
    }

    /// <summary>
    /// 请求离开副本
    /// </summary>
    public void C2S_RequestQuitDG()
    {
        // Plain quit is sent only when the main player info exists and is alive. A dead player, or
        // missing manager or info, leads to the quit-and-relive action.
        int action = (int)MSG_DUNGEON.COPY_QUIT;
        if (GameCenter.mainPlayerMng != null && GameCenter.mainPlayerMng.MainPlayerInfo != null && GameCenter.mainPlayerMng.MainPlayerInfo.IsAlive)
        {
            action = (int)MSG_DUNGEON.COPY_QUIT;
        }
        else
        {
            action = (int)MSG_DUNGEON.COPY_QUIT_AND_RELIVE;
        }
        // DungeonTime is cleared locally before the request, whatever the server replies.
        DungeonTime = -1;
        NetMsgMng.SendMsg(new pt_action_d002()
        {
            action = action,
            seq = NetMsgMng.CreateNewSerializeID()
        });
    }

    /// <summary>
    /// 请求副本扫荡
    /// </summary>
    /// <param name="_dungeonID">副本ID</param>
    public void C2S_RequestDgSweep(int _dungeonID)
    {
        // The group id is taken from config before sending, so it reflects the requested dungeon
        // even before any reward packet.
        CurDungeonSweepID = _dungeonID;
        SetDungeonGroupID(CurDungeonSweepID);
        // data_Two is fixed at 1 on every sweep request; the rewards arrive through
        // S2C_GotDungeonSweepReward.
        NetMsgMng.SendMsg(new pt_action_two_int_d012()
        {
            action = (int)MSG_DUNGEON.SWEEP_DUNGEON,
            data_One = (ulong)_dungeonID,
            data_Two = 1,
            seq = NetMsgMng.CreateNewSerializeID()
        });
    }

    /// <summary>
    /// 请求领取宝箱
    /// </summary>
    public void C2S_ReqGetReward(int _id)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003()
        {
            action = (int)MSG_DUNGEON.REQ_GET_REWARD,
            data = (ulong)_id
        });
    }

    /// <summary>
    /// 获取已领取宝箱列表
    /// </summary>
    public void C2S_HaveGetRewardList()
    {
        NetMsgMng.SendMsg(new pt_action_d002()
        {
            action = (int)MSG_DUNGEON.REQ_REWARD_INFO
        });
    }

    /// <summary>
    /// 请求获取剩余体力次数
    /// </summary>
    public void C2S_ReqGetPhiceTime()
    {
        NetMsgMng.SendMsg(new pt_action_d002()
        {
            action = (int)MSG_DUNGEON.GET_PHYSICALTIMES
        });
    }

    /// <summary>
    /// 请求购买体力次数
    /// </summary>
    public void C2S_ReqBuyPhiceTime()
    {
        NetMsgMng.SendMsg(new pt_action_d002()
        {
            action = (int)MSG_DUNGEON.BUY_PHYSICALTIMES
        });
    }

    /// <summary>
    /// 设置副本组ID
    /// </summary>
    public void SetDungeonGroupID(int _dungeonID)
    {
        // If the dungeon id has no config entry, CurDungeonGroupID keeps its current value.
        DungeonRef dungeonRef = ConfigMng.Instance.GetDungeonRef(_dungeonID);
        if (dungeonRef != null)
        {
            CurDungeonGroupID = dungeonRef.dugnengroupID;
        }
    }

    /// <summary>
    /// 是否有副本正在匹配
    /// </summary>
    public bool IsDungeonMatch()
    {
        // Only the dungeon match map is checked; battlefield queues in MatchBattleIDList do not
        // count.
        bool result = false;
        if (dgMatchIDDic.Count != 0)
        {
            result = true;
        }
        return result;
    }

    /// <summary>
    /// 是否放弃组队匹配，选择其他NPC
    /// </summary>
    public bool IsAbandonDungeonMatch(Action _callBack)
    {
        // Returns at once. _callBack runs only if the player confirms client message 274, and the
        // other button does nothing. When no match is active, _callBack is not called here, so the
        // caller must handle that case.
        bool result = IsDungeonMatch();
        if (result)
        {
            GameCenter.messageMng.AddClientMsg(274, delegate (object[] args)
            {
                // A sort 1 cancel is sent for a fixed set of ids, each with its own request.
                // _callBack runs right after sending, before any stop packet has removed entries
                // from DGMatchIDDic.
                C2S_MatchQueueCancle(1, 1);
                C2S_MatchQueueCancle(1, 2);
                C2S_MatchQueueCancle(1, 3);
                C2S_MatchQueueCancle(1, 4);
                C2S_MatchQueueCancle(1, 5);
                C2S_MatchQueueCancle(1, 6);
                C2S_MatchQueueCancle(1, 9);
                C2S_MatchQueueCancle(1, 10);
                C2S_MatchQueueCancle(1, 11);
                C2S_MatchQueueCancle(1, 12);
                C2S_MatchQueueCancle(1, 13);
                C2S_MatchQueueCancle(1, 14);
                _callBack();
            }, delegate (object[] args)
            {

            });
        }
        return result;
    }
}
