/*
 * Keeps the client's record of the player's tasks and drives task traffic with the server. The
 * message handlers registered in Init fill three stores: in-progress tasks by type and id, ended
 * tasks by type and id, and the tasks each NPC can currently offer. The offer store is rebuilt
 * from config whenever the task lists change or the player levels up. After each change, the
 * handlers refresh the current daily-loop, guild-loop, camp and country-fight task fields and fire
 * the Action callbacks that UI code subscribes to. The C2S methods send requests, and the
 * diamond-paid ones compare bound plus unbound diamonds against the cost first. Build or reset the
 * instance through CreateNew, which unregisters old handlers before registering again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using st.net.NetBase;

/// <summary>
/// One instance is held by MainPlayerMng.taskMng. Its state lives until UnRegist clears it, and
/// then Init rebuilds it for the next session.
/// </summary>
public class TaskMng
{
    /// <summary>
    /// Outer key is the task category and inner key is the task line id, so each category holds at
    /// most one entry per task line. Init puts an empty inner dictionary in it for every TaskType
    /// value, which lets later code index by type directly.
    /// </summary>
    protected Dictionary<TaskType, Dictionary<int, TaskInfo>> taskInfoDic;                 //已领取的任务
    public Action<TaskDataType, TaskType> OnTaskListUpdate;                                //当任务列表更新时，传出TaskType表示特定类型的任务列表更新
    /// <summary>
    /// Outer key is an NPC id and inner key is a task line id. The values are placeholder TaskInfo
    /// objects (step 1, UnTake) built from config for tasks the NPC could hand out, not tasks the
    /// server has sent.
    /// </summary>
    protected Dictionary<int, Dictionary<int, TaskInfo>> npcStartTaskInfoDic;
    /// <summary>
    /// Same shape as taskInfoDic. Tasks move here when the server reports them finished, and
    /// IsTaskEnded and the NPC offer filter read it.
    /// </summary>
    protected Dictionary<TaskType, Dictionary<int, TaskInfo>> endedTaskInfoDic;
    /// <summary>
    /// Task shown in the task window. C2S_ReqCommitTask clears it when that exact id and step are
    /// committed.
    /// </summary>
    protected TaskInfo curWndTargetTaskInfo;
    protected bool commonTaskCanFinish;
    protected bool dailyTaskCanFinish;
    protected bool isOpenDialog;
    /// <summary>
    /// Raised only by the CurfocusTask setter, and only when the value really changes. Assigning
    /// curFocusTask directly, as S2C_OnGiveUpTask does, does not raise it.
    /// </summary>
    public Action CurFocusTaskChange;
    protected TaskInfo curFocusTask;

    public Action<TaskInfo>         AddNewTask;
    public Action<TaskInfo>         CommitForNewTask;
    public Action<TaskInfo>         updateSingleTask;
    public Action<bool>             OnNpcDialogEvent;
    public Action                   OnRefreshTaskWndGird;
    public Action<int>              DiamondEvent;

    /// <summary>
    /// Total price for finishing all ten loops at once. The fee methods charge a tenth of it (20)
    /// per loop still left.
    /// </summary>
    public int costDiamondFinishAll = 200;  //一键完成
    /// <summary>
    /// Minimum combined diamond count that C2S_AskMaxSatr requires before sending the full-star
    /// request.
    /// </summary>
    public int costDiamondMaxStar = 10;     //满星钻石消耗
    /// <summary>
    /// Base reset allowance. RelaodTimes adds the VIP level's extra count to it.
    /// </summary>
    public int reloadNum = 1;     //重置消耗钻石
    public int percentEveryStar = 10;
    public PlayerExpRef curPlayerExpRef;
    public MainPlayerMng mainPlayerMng;
    /// <summary>
    /// Daily reward items for the player's current level and profession. RefreshAlongPlayerLv
    /// rebuilds this list, and the ten-loop reward popup shows it.
    /// </summary>
    public List<EquipmentInfo> rewardList = new List<EquipmentInfo>();
    public Action                   PostTaskRewardChangeEvent;
    //日常任务
    public int curPostCount;
    public int curStar;
    public int getTenCountReward;
    public Action                   PostTaskChangeEvent;
    public TaskInfo curPostInfo;
    public int curResetNum;
    
    //--------------------周常任务
    public int postWeekCount;               //日常任务完成的次数
    /// <summary>
    /// Ids of weekly rewards the server reports as claimed are set to true. Entries are never set
    /// back to false; only InitWeekPostTask empties the dictionary.
    /// </summary>
    public Dictionary<int, bool> postWeekRewardIsGotDic = new Dictionary<int, bool>();  //是否领取奖励 <id,是否领取>
    /// <summary>
    /// Remembered by C2S_AskPostWeekReward so that the success reply, which carries no id, can look
    /// up which reward config to show.
    /// </summary>
    protected int curWeekRewrdID;   //当前 领取 领取的id
    public Action                   GetStarAndCountEvent;
    public Action                   GetTenCountRewardSuccessEvent;
    public Action                   GetPostWeekRewardStateEvent;
    public Action<PostWeekRewardRef> ShowPostRewardEvent;

    //---------------阵营任务
    public int curCampCount;
    public int campCurStar;
    public int campGetTenCountReward;
    public Action                   CampTaskChangeEvent;
    public TaskInfo curCampInfo;
    public TaskInfo nextCampInfo;
    public Action GetCampStarAndCountEvent;
    //------------------公会跑环任务
    public int curguildeCount;
    public int curguildeStar;
    public int getguildeTenCountReward;
    public Action                   GuildeTaskChangeEvent;
    public TaskInfo curGuildeInfo;
    public int curGuildeResetNum;
    public Action                   GetGuildeStarAndCountEvent;
    //---------------阵营战任务

    public int curCountryFightStar;
    public int curCountryCount;
    public Action CountryFightTaskChangeEvent;
    public TaskInfo curCountryFightInfo;
    public Action GetCountryFightStarAndCountEvent;
    public Action UpdateTaskListEvent;

    public TaskMng()
    {
        taskInfoDic = new Dictionary<TaskType, Dictionary<int, TaskInfo>>();
        npcStartTaskInfoDic = new Dictionary<int, Dictionary<int, TaskInfo>>();
        endedTaskInfoDic = new Dictionary<TaskType, Dictionary<int, TaskInfo>>();
    }

    /// <summary>
    /// Returns the manager a MainPlayerMng should hold. A null owner gives null. A new owner gets a
    /// fresh instance. An owner that already has a manager gets the same object back after UnRegist
    /// and Init, so its handlers and level-change subscriptions are never added twice.
    /// </summary>
    public static TaskMng CreateNew(MainPlayerMng _father)
    {
        if (_father == null)
        {
            return null;
        }
        if (_father.taskMng == null)
        {
            TaskMng newTaskMng = new TaskMng();
            newTaskMng.Init(_father);
            return newTaskMng;
        }
        else
        {
            _father.taskMng.UnRegist(_father);
            _father.taskMng.Init(_father);
            return _father.taskMng;
        }
    }

    /// <summary>
    /// Registers every server handler, then makes sure each TaskType has empty in-progress and
    /// ended dictionaries. It subscribes to player base updates and runs RefreshAlongPlayerLv once
    /// so that curPlayerExpRef and rewardList are ready before any reset or reward code reads them.
    /// Finally it asks the server for the star and loop counts of the daily, camp and guild loops.
    /// </summary>
    protected void Init(MainPlayerMng _father)
    {
        //协议
        MsgHander.Regist(53267, S2C_OnGotTaskList);
        MsgHander.Regist(53272, S2C_OnAddTask);
        MsgHander.Regist(53268, S2C_OnTaskUpdate);
        MsgHander.Regist(53271, S2C_OnGiveUpTask);
        // 获取今日任务星星和奖励次数
        MsgHander.Regist(53554, S2C_GetStarAndCount);
        //领取十环奖励成功
        MsgHander.Regist(53555, S2C_GetTenCountRewardSuccess);
        // 任务阵营10环是否领取
        MsgHander.Regist(53557, S2C_GetCampStarAndCount);

        MsgHander.Regist(53605, S2C_UpdateTaskList);

        //公会任务10层返回协议
        MsgHander.Regist(53606,S2C_GetGuildeStarAndCount);
        // 下发周常任务是否领取
        MsgHander.Regist(53613, S2C_GetPostWeekRewardState);


        //阵营战任务
        MsgHander.Regist(53618, S2C_GetCountryFightStarAndCount);

        //获取任务列
        foreach (TaskType _type in Enum.GetValues(typeof(TaskType)))
        {
            taskInfoDic[_type] = new Dictionary<int, TaskInfo>();
            endedTaskInfoDic[_type] = new Dictionary<int, TaskInfo>();
        }

        // The owner is stored only here. RefreshAlongPlayerLv reads mainPlayerMng, so with a null
        // owner it is not called, and curPlayerExpRef stays unset.
        if (_father != null)
        {
            _father.MainPlayerInfo.OnBaseUpdate += OnMainPlayerLevelChange;
            _father.MainPlayerInfo.OnBaseUpdate += RefreshAlongPlayerLv;
            mainPlayerMng = _father;

            RefreshAlongPlayerLv(ActorBaseTag.Level, 1, false);
        }

        C2S_AskStarAndCount(TaskType.PostReward);
        C2S_AskStarAndCount(TaskType.CampReward);
        C2S_AskStarAndCount(TaskType.GuildeDaily);
    }

    /// <summary>
    /// Reverses Init: it drops every handler registration and both player-update subscriptions. It
    /// also empties the in-progress and ended stores and clears the focus task, window target and
    /// weekly reward state, so a following Init starts without stale tasks.
    /// </summary>
    protected void UnRegist(MainPlayerMng _father)
    {
        MsgHander.UnRegist(53267, S2C_OnGotTaskList);
        MsgHander.UnRegist(53272, S2C_OnAddTask);
        MsgHander.UnRegist(53268, S2C_OnTaskUpdate);
        MsgHander.UnRegist(53271, S2C_OnGiveUpTask);
        MsgHander.UnRegist(53554, S2C_GetStarAndCount);
        MsgHander.UnRegist(53555, S2C_GetTenCountRewardSuccess);
        MsgHander.UnRegist(53557, S2C_GetCampStarAndCount);

        MsgHander.UnRegist(53605, S2C_UpdateTaskList);
        MsgHander.UnRegist(53606, S2C_GetGuildeStarAndCount);
        // 下发周常任务是否领取
        MsgHander.UnRegist(53613, S2C_GetPostWeekRewardState);

        //阵营战任务
        MsgHander.UnRegist(53618, S2C_GetCountryFightStarAndCount);
        curFocusTask = null;
        taskInfoDic.Clear();
        endedTaskInfoDic.Clear();

        if (_father != null)
        {
            _father.MainPlayerInfo.OnBaseUpdate -= OnMainPlayerLevelChange;
            _father.MainPlayerInfo.OnBaseUpdate -= RefreshAlongPlayerLv;
        }

        curWndTargetTaskInfo = null;
        InitWeekPostTask();
    }

    public TaskInfo CurWndTargetTaskInfo
    {
        get { return curWndTargetTaskInfo; }
    }

    public void SetWndCurTargetTaskInfo(TaskInfo _info)
    {
        curWndTargetTaskInfo = _info;
    }

    public bool CommonTaskCanFinish
    {
        get { return commonTaskCanFinish; }
    }

    public bool DailyTaskCanFinish
    {
        get { return dailyTaskCanFinish; }
    }

    public bool IsOpenDialog
    {
        get { return isOpenDialog; }
        set { isOpenDialog = value; }
    }

    /// <summary>
    /// The setter compares references, so assigning the same TaskInfo again does not notify
    /// listeners.
    /// </summary>
    public TaskInfo CurfocusTask
    {
        get { return curFocusTask; }
        set
        {
            if (curFocusTask != value)
            {
                curFocusTask = value;
                if (CurFocusTaskChange != null)
                    CurFocusTaskChange();
            }
        }
    }

    #region 主线任务
    /// <summary>
    /// Handles the full task list. Unfinished entries update the stored TaskInfo in place when one
    /// exists, so references held by the UI stay valid; otherwise they are inserted. A reward-list
    /// request is sent for each of them. Finished entries move to the ended store and leave the
    /// in-progress one. Only after the whole list is applied are NPC offers recomputed, because
    /// that filter reads both stores. The loop-task fields, list events, scene NPCs and
    /// new-function state then follow.
    /// </summary>
    protected void S2C_OnGotTaskList(Pt _pt)
    {
        pt_task_list_d013 _pl = _pt as pt_task_list_d013;
        if (_pl != null)
        {
            // The offers are cleared up front. CalculateNPCStartTask below rebuilds them from
            // scratch against the updated stores.
            npcStartTaskInfoDic.Clear();
            for (int i = 0; i < _pl.tasks.Count; ++i)
            {
                TaskInfo newInfo = new TaskInfo(_pl.tasks[i]);
                int _state = _pl.tasks[i].state;
                if (!taskInfoDic.ContainsKey(newInfo.TaskType))
                {
                    taskInfoDic[newInfo.TaskType] = new Dictionary<int, TaskInfo>();
                }
                if (_state != (int)TaskStateType.Finished)
                {
                    //添加新任务
                    if (taskInfoDic[newInfo.TaskType].ContainsKey(newInfo.ID) && taskInfoDic[newInfo.TaskType][newInfo.ID] != null)
                    {
                        taskInfoDic[newInfo.TaskType][newInfo.ID].Update(_pl.tasks[i]);
                    }
                    else
                    {
                        taskInfoDic[newInfo.TaskType][newInfo.ID] = newInfo;
                    }

                    C2S_AskTaskRewardList(newInfo);
                }
                else
                {
                    //添加已完成任务
                    if (taskInfoDic[newInfo.TaskType].ContainsKey(newInfo.ID))
                    {
                        endedTaskInfoDic[newInfo.TaskType][newInfo.ID] = newInfo;
                        taskInfoDic[newInfo.TaskType].Remove(newInfo.ID);
                    }
                    else
                    {
                        endedTaskInfoDic[newInfo.TaskType][newInfo.ID] = newInfo;
                    }

                }
            }
           
            CalculateNPCStartTask();
            //日常环任务
            SetCurPostInfo();
            //公会跑环
            SetCurGuildeInfo();
            //阵营任务
            UpdataCampInfoAndStar();

            // These checks look at the number of categories in the outer dictionaries, not the
            // number of tasks inside them.
            if (taskInfoDic.Count > 0 && OnTaskListUpdate != null)
            {
                OnTaskListUpdate(TaskDataType.Started, TaskType.UnKnow);
            }
            if (endedTaskInfoDic.Count > 0 && OnTaskListUpdate != null)
            {
                OnTaskListUpdate(TaskDataType.Ended, TaskType.UnKnow);
            }


            //改成从任务系统下发sceneid进行NPC刷新
            GameCenter.sceneMng.InitSceneNPCInstances(GameCenter.mainPlayerMng.MainPlayerInfo.SceneID);

            GameCenter.mainPlayerMng.UpdateNewFun();
        }
    }

    /// <summary>
    /// Applies an accepted task. Only the first entry of the packet is read. The category comes
    /// from the step config, with step 0 looked up as step 1, and the packet is dropped if no
    /// config exists. An existing line is updated in place after message 33 is shown; otherwise a
    /// new TaskInfo is stored. Then NPC offers, list events, reward request, auto path-finding and
    /// the loop-task fields are refreshed.
    /// </summary>
    protected void S2C_OnAddTask(Pt _pt)
    {
        pt_accept_task_response_d018 _pl = _pt as pt_accept_task_response_d018;
        if (_pl != null)
        {
            if (_pl.tasks.Count > 0)
            {
                task_list_info _data = _pl.tasks[0];
                TaskInfo _taskInfo = null;

                TaskStepRef _tempRef = ConfigMng.Instance.GetTaskStepRef((int)_data.taskid, (int)(_data.taskstep > 0 ? _data.taskstep : 1));
                if (_tempRef == null)
                {
                    Debug.Log("找不到任务线" + (int)_data.taskid + "的任何步骤配置数据!");
                    return;
                }

                Dictionary<int, TaskInfo> typeDic = null;
                TaskInfo _info = null;

                if (taskInfoDic.TryGetValue(_tempRef.sort, out typeDic))
                {
                    if (typeDic.TryGetValue((int)_data.taskid, out _info))
                    {
                        GameCenter.messageMng.AddClientMsg(33);
                        _info.Update(_data);
                        _taskInfo = _info;
                    }
                    else //任务线未在
                    {
                        typeDic[(int)_data.taskid] = new TaskInfo(_data);
                        _taskInfo = typeDic[(int)_data.taskid];
                    }
                }
                else //添加新任务类别
                {
                    taskInfoDic[_tempRef.sort] = new Dictionary<int, TaskInfo>();
                    taskInfoDic[_tempRef.sort][(int)_data.taskid] = new TaskInfo(_data);
                    _taskInfo = taskInfoDic[_tempRef.sort][(int)_data.taskid];
                }
                if (_taskInfo != null && _taskInfo.TaskState != TaskStateType.UnTake)
                {
                    int _npcID = _tempRef.takeFromNpc.npcID;

                    // For a step-1 accept, the NPC's placeholder replaces the TaskInfo just
                    // stored. Objects the NPC dialog already handed out then become the live task,
                    // and the offer disappears from that NPC.
                    if (_data.taskstep == 1 && npcStartTaskInfoDic.ContainsKey(_npcID))
                    {
                        if (npcStartTaskInfoDic[_npcID].ContainsKey((int)_data.taskid))
                        {
                            TaskInfo removeTemp = npcStartTaskInfoDic[_npcID][(int)_data.taskid];
                            npcStartTaskInfoDic[_npcID].Remove((int)_data.taskid);
                            removeTemp.Update(_data);
                            taskInfoDic[removeTemp.TaskType][removeTemp.ID] = removeTemp;
                            _taskInfo = removeTemp;
                        }

                        // An NPC left with no offers is removed, so GetNPCStartTaskDic returns
                        // null for it rather than an empty dictionary.
                        if (npcStartTaskInfoDic[_npcID].Count == 0)
                        {
                            npcStartTaskInfoDic.Remove(_npcID);
                        }
                    }

                    if (OnTaskListUpdate != null && _taskInfo != null)
                    {
                        OnTaskListUpdate(TaskDataType.Started, _taskInfo.TaskType);
                    }
                }

                // The reward-list request is sent only when something listens to AddNewTask.
                if (AddNewTask != null)
                {
                    C2S_AskTaskRewardList(_taskInfo);
                    AddNewTask(_taskInfo);
                }

                FindPathAfterGetNewTask(_taskInfo);
                //日常任务
                SetCurPostInfo();
                //公会跑环
                SetCurGuildeInfo();
                //阵营战
                SetCurCountryFightInfo();
                UpdataCampInfoAndStar();
            }
        }
    }

    /// <summary>
    /// Applies a progress update for one task, again reading only the first entry. The category and
    /// take-from NPC come from the first step of the task's config. When the task is in progress,
    /// it is updated, the loop-task fields are refreshed and path-finding is resumed. A state value
    /// of 3 moves it to the ended store. A task id missing from its category is handed to
    /// GetCampTask as a new camp task.
    /// </summary>
    protected void S2C_OnTaskUpdate(Pt _pt)
    {
        pt_update_task_d014 _pl = _pt as pt_update_task_d014;
        if (_pl != null)
        {
            if (_pl.tasks.Count > 0)
            {
                TaskInfo _taskInfo = null;
                Dictionary<int, TaskInfo> typeDic = null;

                task_list_info _data = _pl.tasks[0];
                TaskConfigRef _configRef = ConfigMng.Instance.GetTaskConfigRef((int)_data.taskid);
                if (_configRef == null || _configRef.stepList.Count == 0)
                {
                    Debug.LogError("任务更新失败，找不到任务" + (int)_data.taskid + "的静态配置！");
                    return;
                }

                TaskType _type = _configRef.stepList[0].sort;
                int _npcID = _configRef.stepList[0].takeFromNpc.npcID;
                if (taskInfoDic.TryGetValue(_configRef.stepList[0].sort, out typeDic))
                {
                    if (typeDic.TryGetValue((int)_data.taskid, out _taskInfo))
                    {
                        // Message 32 depends on the state stored before this update is applied, so
                        // the check has to come before UpdateSingle.
                        if (_taskInfo.TaskState == TaskStateType.Finished)
                        {
                            GameCenter.messageMng.AddClientMsg(32);
                        }
                        _taskInfo.UpdateSingle(_data);
                        //日常
                        SetCurPostInfo();
                        //公会跑环
                        SetCurGuildeInfo();
                        //阵营任务
                        UpdataCampInfoAndStar();
                        //阵营战
                        SetCurCountryFightInfo();

                        FindPathAfterTaskFinish(_taskInfo);

                        // Dart and MoveSand tasks close every window and offer another run before
                        // the task leaves the in-progress store.
                        if (_data.state == 3)
                        {
                            if (_type == TaskType.Dart || _type == TaskType.MoveSand)
                            {
                                GameCenter.uIMng.SwitchToUI(GUIType.NONE, GUIType.NONE);
                                ContinueTask(_type, (int)_data.taskid);
                            }
                            CloseNpcTaskWnd(_type);
                            typeDic.Remove(_taskInfo.ID);
                            endedTaskInfoDic[_taskInfo.TaskType][_taskInfo.ID] = _taskInfo;
                            if (OnTaskListUpdate != null)
                            {
                                OnTaskListUpdate(TaskDataType.Ended, _taskInfo.TaskType);
                            }
                        }

                        if (updateSingleTask != null)
                        {
                            updateSingleTask(_taskInfo);
                        }
                        FindPathAfterTaskFinish(_taskInfo);
                    }
                    else
                    {
                        GetCampTask(_data);
                    }
                }
            }
        }
    }
    //继续完成某些任务
    public void ContinueTask(TaskType _type, int _taskID)
    {
        int _maxNum = 0;
        int npcID = 0;
        //分类走法
        if (_type == TaskType.Dart)
        {
            npcID = GameCenter.dartMng.SearchDartRefByTaksID(_taskID);
            _maxNum = GameCenter.dartMng.SearchDartInfoByNpcID(_taskID, npcID);
            _maxNum = _maxNum - 1 > 0 ? _maxNum - 1 : 0;
        }
        else if (_type == TaskType.MoveSand)
        {
            _maxNum = GameCenter.moveSandMng.SearchMoveSandInfoTimesByTaskID(_taskID);
            npcID = GameCenter.moveSandMng.SearchMoveSandNpcIDByTaskID(_taskID);
        }
        if (_maxNum > 0)
        {
            GameCenter.messageMng.AddClientMsg(291, new string[] { _maxNum.ToString() }, (obj) =>
            {
                GameCenter.curMainPlayer.GoTraceNPC(npcID);
            }, (obj) =>
            {

            });
        }
    }

    /// <summary>
    /// Closes all windows after a RunCircle task finishes, or after a camp task once the camp loop
    /// count is past 10.
    /// </summary>
    protected void CloseNpcTaskWnd(TaskType _type)
    {
        if (_type == TaskType.RunCircle)
        {
            GameCenter.uIMng.SwitchToUI(GUIType.NONE, GUIType.NONE);
        }
        if (_type == TaskType.CampReward && curCampCount > 10)
        {
            GameCenter.uIMng.SwitchToUI(GUIType.NONE, GUIType.NONE);
        }
    }

    /// <summary>
    /// Decides what happens right after a task is accepted. Dart starts the escort flow and
    /// requests the dart. KillMonster, GuildeDaily and Branch stay put. Nothing happens during a
    /// newbie guide or a function-open sequence. Other types, except PostReward, auto path-find
    /// unless the player is already path-finding for a task.
    /// </summary>
    private void FindPathAfterGetNewTask(TaskInfo _info)
    {
        if (_info.TaskType == TaskType.Dart)
        {
            GameCenter.curMainPlayer.DarkALong();
            GameCenter.messageMng.AddClientMsg(207);
            GameCenter.dartMng.C2S_GetDart();
            return;
        }
        if (_info.TaskType == TaskType.KillMonster || _info.TaskType == TaskType.GuildeDaily || _info.TaskType == TaskType.Branch)
        {
            return;
        }

        if (GameCenter.newbieGuideMng.IsInGuide || GameCenter.mainPlayerMng.IsInSysFunOpen)
        {
            return;
        }

        //副本和日常环任务，跑环任务不能显示寻路按钮
        if (_info.TaskType != TaskType.PostReward && GameCenter.curMainPlayer != null && GameCenter.curMainPlayer.CurFSMState != MainPlayer.EventType.TASK_PATH_FIND)
        {
            PathFindUtility.TraceToActionWithoutWndAction(_info);
        }
    }

    /// <summary>
    /// Decides movement after an update. An untaken Branch task at a new step is accepted
    /// automatically. A finished task stops the player's current action, except for the loop types,
    /// whose flow continues. Automatic tracing back to the NPC is skipped for Branch, during guides
    /// or function-open sequences, and in dungeons. MoveSand traces only when its current better id
    /// equals the buff id.
    /// </summary>
    private void FindPathAfterTaskFinish(TaskInfo _info)
    {
        if (_info.TaskState == TaskStateType.UnTake && _info.TaskType == TaskType.Branch)
        {
            GameCenter.taskMng.C2S_ReqAcceptTask(_info.ID, _info.Step);
            return;
        }

        if (_info.TaskState == TaskStateType.Finished)
        {

            //副本和日常环任务、公会跑环任务，跑环任务完成，不能停止寻路，不直接打开小地图,直接打开采集窗口
            if (_info.TaskType != TaskType.PostReward && _info.TaskType != TaskType.KillMonster && _info.TaskType != TaskType.GuildeDaily)
            {
                GameCenter.curMainPlayer.StopCurAction();
            }

            //支线任务的寻路将由玩家自己操控
            if (_info.TaskType == TaskType.Branch)
            {
                return;
            }
            if (GameCenter.newbieGuideMng.IsInGuide || GameCenter.mainPlayerMng.IsInSysFunOpen)
            {
                return;
            }
            if (GameCenter.curGameStage.SceneType == SceneType.DUNGEONS)
            {
                return;
            }
            if (_info.TaskType == TaskType.MoveSand && GameCenter.moveSandMng.CurMoveSandBetterID == GameCenter.moveSandMng.MoveSandBuffID)
            {
                PathFindUtility.TraceToActionWithoutWndAction(_info);
            }
            else if (_info.TaskType != TaskType.MoveSand && _info.TaskType != TaskType.PostReward && _info.TaskType != TaskType.KillMonster && _info.TaskType != TaskType.GuildeDaily
                && GameCenter.curMainPlayer.CurFSMState != MainPlayer.EventType.TASK_PATH_FIND)
            {
                PathFindUtility.TraceToActionWithoutWndAction(_info);
            }
        }
    }

    /// <summary>
    /// Stores a camp task. When a packet is given, a new TaskInfo is built from it. With no packet
    /// (the call from S2C_GetCampStarAndCount), curCampInfo is used. If the current camp task is
    /// finished, the whole camp category is emptied and that task is recorded as ended, so at most
    /// one camp task stays in progress. NPC offers and the camp fields are then recomputed.
    /// </summary>
    private void GetCampTask(task_list_info _data = null)
    {
        TaskInfo _info = null;
        if (_data != null)
        {
            _info = new TaskInfo(_data);
        }
        else
        {
            _info = curCampInfo;
        }
        if (_info == null)
        {
            return;
        }
        if (!taskInfoDic.ContainsKey(_info.TaskType))
        {
            taskInfoDic[_info.TaskType] = new Dictionary<int, TaskInfo>();
        }
        else if (curCampInfo != null && curCampInfo.TaskState == TaskStateType.Finished)
        {
            GameCenter.messageMng.AddClientMsg(32);
            // The clear runs before the new task is added below, which is why the new camp task
            // survives.
            taskInfoDic[_info.TaskType].Clear();
            endedTaskInfoDic[_info.TaskType][_info.ID] = curCampInfo;
            if (OnTaskListUpdate != null)
            {
                OnTaskListUpdate(TaskDataType.Ended, curCampInfo.TaskType);
            }
        }
        if (_data != null)
        {
            taskInfoDic[_info.TaskType][_info.ID] = _info;
        }
        CalculateNPCStartTask();
        UpdataCampInfoAndStar();

        if (updateSingleTask != null)
        {
            updateSingleTask(_info);
        }
    }

    /// <summary>
    /// Handles an abandoned task. A matching focus task is cleared without raising
    /// CurFocusTaskChange. The task leaves the in-progress store. A non-Daily task at step 1
    /// becomes an offer again at its take-from NPC, keeping any offer already there. With no config
    /// for the id, only an UnStart event with UnKnow is raised.
    /// </summary>
    protected void S2C_OnGiveUpTask(Pt _pt)
    {
        pt_del_task_d017 _pl = _pt as pt_del_task_d017;
        if (_pl != null)
        {
            if (curFocusTask != null)
            {
                if (curFocusTask.ID == (int)_pl.taskid)
                {
                    curFocusTask = null;
                }
            }
            TaskInfo _taskInfo = null;
            Dictionary<int, TaskInfo> typeDic = null;
            TaskConfigRef _configRef = ConfigMng.Instance.GetTaskConfigRef((int)_pl.taskid);
            if (_configRef == null || _configRef.stepList.Count == 0)
            {
                Debug.LogError("放弃任务失败，找不到任务" + (int)_pl.taskid + "的静态配置！");
                if (OnTaskListUpdate != null)
                {
                    OnTaskListUpdate(TaskDataType.UnStart, TaskType.UnKnow);
                }
                return;
            }
            if (taskInfoDic.TryGetValue(_configRef.stepList[0].sort, out typeDic))
            {
                if (typeDic.TryGetValue((int)_pl.taskid, out _taskInfo))
                {
                    // The TaskInfo is updated from the packet before removal, so the object put
                    // back as an NPC offer carries the new state.
                    _taskInfo.Update(_pl);
                    typeDic.Remove((int)_pl.taskid);
                    if (_taskInfo.TaskType == TaskType.Dart)
                        GameCenter.messageMng.AddClientMsg(201);
                    if (_taskInfo.TaskType != TaskType.Daily && _taskInfo.Step == 1)
                    {
                        if (!npcStartTaskInfoDic.ContainsKey(_taskInfo.TakeFromNPCID))
                        {
                            npcStartTaskInfoDic[_taskInfo.TakeFromNPCID] = new Dictionary<int, TaskInfo>();
                        }
                        if (!npcStartTaskInfoDic[_taskInfo.TakeFromNPCID].ContainsKey(_taskInfo.ID))
                        {
                            npcStartTaskInfoDic[_taskInfo.TakeFromNPCID][_taskInfo.ID] = _taskInfo;
                        }
                    }

                    if (npcStartTaskInfoDic.ContainsKey(520016))
                    {
                        Debug.Log(npcStartTaskInfoDic[520016]);
                    }
                    if (OnTaskListUpdate != null)
                    {
                        OnTaskListUpdate(TaskDataType.UnStart, _taskInfo.TaskType);
                    }
                }
            }
        }
    }

    public void C2S_ReqTaskList()
    {
        pt_req_task_list_d01c _pb = new pt_req_task_list_d01c();
        NetMsgMng.SendMsg(_pb);
    }

    /// <summary>
    /// Request only. The task appears locally when the server answers and S2C_OnAddTask runs.
    /// </summary>
    public void C2S_ReqAcceptTask(int _taskID, int _step)
    {
        NetMsgMng.SendMsg(new pt_accept_task_d015
        {
            taskid = (uint)_taskID,
            taskstep = (uint)_step
        });
    }

    /// <summary>
    /// Sends the commit, then clears the window target when the same id and step were committed.
    /// Ids 5000 through 5009 also show message 461.
    /// </summary>
    public void C2S_ReqCommitTask(int _taskID, int _step)
    {
        NetMsgMng.SendMsg(new pt_finish_task_d016
        {
            taskid = (uint)_taskID,
            taskstep = (uint)_step
        });

        if (curWndTargetTaskInfo != null && _taskID == curWndTargetTaskInfo.ID && _step == curWndTargetTaskInfo.Step)
        {
            curWndTargetTaskInfo = null;
        }
        if (5000 <= _taskID && 5009 >= _taskID)
        {
            GameCenter.messageMng.AddClientMsg(461);
        }
    }

    /// <summary>
    /// Abandon goes through the generic two-integer action packet with action 1217, the id and the
    /// step. The local removal happens in S2C_OnGiveUpTask.
    /// </summary>
    public void C2S_ReqGiveUpTask(int _taskID, int _step)
    {
        NetMsgMng.SendMsg(new pt_action_two_int_d012
        {
            action = 1217,
            data_One = (ulong)_taskID,
            data_Two = (ulong)_step
        });
    }

    /// <summary>
    /// A missing category returns a new empty dictionary that is not stored, so adding to it
    /// changes nothing in the manager.
    /// </summary>
    public Dictionary<int, TaskInfo> GetTaskDic(TaskType _type)
    {
        if (taskInfoDic.ContainsKey(_type))
        {
            return taskInfoDic[_type];
        }
        return new Dictionary<int, TaskInfo>();
    }

    /// <summary>
    /// Searches every category and returns the first line with this id; ended tasks are not
    /// searched.
    /// </summary>
    public TaskInfo GetTaskInfo(int _taskID)
    {
        foreach (Dictionary<int, TaskInfo> _dic in taskInfoDic.Values)
        {
            if (_dic.ContainsKey(_taskID))
            {
                return _dic[_taskID];
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the in-progress task whose line id is 1, from the first category that holds one.
    /// </summary>
    public TaskInfo GetMailTaskInfo()
    {
        foreach (Dictionary<int, TaskInfo> _dic in taskInfoDic.Values)
        {
            if (_dic.ContainsKey(1))
            {
                return _dic[1];
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first entry of the Dart category in dictionary enumeration order, or null when
    /// there is none.
    /// </summary>
    public TaskInfo GetDartTaskInfo()
    {
        if (taskInfoDic.ContainsKey(TaskType.Dart))
        {
            foreach (TaskInfo _info in taskInfoDic[TaskType.Dart].Values)
            {
                return _info;
            }
        }
        return null;
    }
    //获取主线任务当前阶段
    public int GetMainTaskStep()
    {
        int step = 0;
        bool isStarting = false;
        Dictionary<int, TaskInfo> dic = taskInfoDic[TaskType.Main];
        foreach (int taskID in dic.Keys)
        {
            TaskInfo tempInfo = dic[taskID];
            if (tempInfo.TaskState != TaskStateType.UnTake)
            {
                isStarting = true;
                step = tempInfo.Step;
                break;
            }
        }
        if (!isStarting)
        {
            foreach (int taskID in dic.Keys)
            {
                TaskInfo tempInfo = dic[taskID];
                if (tempInfo.Step > step)
                {
                    step = tempInfo.Step;
                }
            }
        }
        return step;
    }

    /// <summary>
    /// With UnKnow, every ended category is searched; with a given type, only that one. Both
    /// compare task line ids only, not steps.
    /// </summary>
    public bool IsTaskEnded(int _taskID, TaskType _type = TaskType.UnKnow)
    {
        if (_type == TaskType.UnKnow)
        {
            foreach (Dictionary<int, TaskInfo> _dic in endedTaskInfoDic.Values)
            {
                if (_dic.ContainsKey(_taskID))
                {
                    return true;
                }
            }
            return false;
        }
        else
        {
            return endedTaskInfoDic.ContainsKey(_type) && endedTaskInfoDic[_type].ContainsKey(_taskID);
        }
    }

    /// <summary>
    /// Same lookup as IsTaskEnded, but over the in-progress store.
    /// </summary>
    public bool IsTaskStepping(int _taskID, TaskType _type = TaskType.UnKnow)
    {
        if (_type == TaskType.UnKnow)
        {
            foreach (Dictionary<int, TaskInfo> _dic in taskInfoDic.Values)
            {
                if (_dic.ContainsKey(_taskID))
                {
                    return true;
                }
            }
            return false;
        }
        else
        {
            return taskInfoDic.ContainsKey(_type) && taskInfoDic[_type].ContainsKey(_taskID);
        }
    }

    public bool IsTaskState(int _taskID, int _taskStep, TaskType _type = TaskType.UnKnow)
    {
        int maxStepTask = 0;

        Dictionary<int, TaskInfo> _dic = GetTaskDic(TaskType.Main);
        if (_dic != null)
        {
            foreach (TaskInfo _info in _dic.Values)
            {
                maxStepTask = _info.TaskRow;
            }
            TaskStepRef taskstepList = ConfigMng.Instance.GetTaskStepRef(1, _taskStep);
            if (taskstepList != null)
            {
                if (taskstepList.taskRow < maxStepTask)
                {
                    return true;
                }
                else if (taskstepList.taskRow >= maxStepTask)
                {
                    return false;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// A start step with no prerequisite (need_task 0) can always be taken. Otherwise the
    /// prerequisite line must be in progress and either at step 0 or past need_task_step. A
    /// prerequisite that is only in the ended store does not satisfy this check.
    /// </summary>
    public bool IsStartTaskCanTake(TaskStepRef _startTask)
    {
        if (_startTask == null)
        {
            return false;
        }
        if (_startTask.need_task == 0)
        {
            return true;
        }
        foreach (Dictionary<int, TaskInfo> _dic in taskInfoDic.Values)
        {
            TaskInfo _task = null;
            if (_dic.TryGetValue(_startTask.need_task, out _task))
            {
                if (_task.Step == 0 || _task.Step > _startTask.need_task_step)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Lists the in-progress tasks of a type that are still UnTake and whose required level the
    /// player already meets.
    /// </summary>
    public List<TaskInfo> GetCanTakeSteppingTaskList(TaskType _type)
    {
        List<TaskInfo> _list = new List<TaskInfo>();
        Dictionary<int, TaskInfo> _dic = GetTaskDic(_type);
        if (_dic != null && _dic.Count > 0)
        {
            foreach (TaskInfo _info in _dic.Values)
            {
                if (_info.TaskState == TaskStateType.UnTake && _info.ReqLevel <= GameCenter.mainPlayerMng.MainPlayerInfo.Level)
                {
                    _list.Add(_info);
                }
            }
        }

        return _list;
    }

    /// <summary>
    /// True only when the focus task's first condition is collecting a scene item and the current
    /// scene is not a battlefield, arena, scuffle field or sky ladder. A focus task with no
    /// conditions gives false.
    /// </summary>
    public bool JugeCanDoCollectAction()
    {
        TaskInfo _curInfo = CurfocusTask;
        if (_curInfo == null || _curInfo.ConditionRefList.Count <= 0 ||
            _curInfo.ConditionRefList[0].sort != TaskConditionType.CollectSceneItem
            || GameCenter.curGameStage.SceneType == SceneType.BATTLEFIELD
            || GameCenter.curGameStage.SceneType == SceneType.ARENA
            || GameCenter.curGameStage.SceneType == SceneType.SCUFFLEFIELD
            || GameCenter.curGameStage.SceneType == SceneType.SKYLADDER)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Comparison for List.Sort: a higher TaskState value comes first, and ties are ordered by
    /// ascending TaskType value.
    /// </summary>
    protected int SortForNPC(TaskInfo _a, TaskInfo _b)
    {
        if (_b.TaskState - _a.TaskState != 0)
        {
            return (int)_b.TaskState - (int)_a.TaskState;
        }

        return _a.TaskType - _b.TaskType;
    }

    /// <summary>
    /// Shows the completion message and then a preview list of the reward items. Guild tasks and
    /// null give no tip at all.
    /// </summary>
    protected void TaskRewardTip(TaskInfo _task)
    {
        if (_task == null)
        {
            return;
        }

        if (_task.TaskType == TaskType.Guild)
        {
            return;
        }
        GameCenter.messageMng.AddClientMsg(32);

        if (_task.RewardList.Count > 0)
        {
            List<EquipmentInfo> _equipList = new List<EquipmentInfo>();
            foreach (ItemValue _value in _task.RewardList)
            {
                EquipmentInfo _info = new EquipmentInfo(_value.eid, _value.count, EquipmentBelongTo.PREVIEW);
                _equipList.Add(_info);
            }
            GameCenter.messageMng.AddClientMsg(_equipList, 34);
        }
    }
    #endregion

    //根据等级刷新内容
    protected void RefreshAlongPlayerLv(ActorBaseTag tag, int value, bool _fromAbility)
    {
        if (tag == ActorBaseTag.Level)
        {
            int playerLv = mainPlayerMng.MainPlayerInfo.Level;
            PlayerExpRef nextStepRef = ConfigMng.Instance.GetPlayerExpRef(playerLv);
            if (nextStepRef != null)
            {
                curPlayerExpRef = nextStepRef;
                rewardList = mainPlayerMng.MainPlayerInfo.GetRewardListAlongProf(nextStepRef.dailyReward);
            }
        }
        if (PostTaskRewardChangeEvent != null)
        {
            PostTaskRewardChangeEvent();
        }
    }

    /// <summary>
    /// Maps a loop type to its query action; both country-daily types share 1260. The reply arrives
    /// in the matching S2C star-and-count handler.
    /// </summary>
    public void C2S_AskStarAndCount(TaskType _type)
    {
        pt_action_d002 pt = new pt_action_d002();
        if (_type == TaskType.PostReward)
        {
            pt.action = 1090;
        }
        else if (_type == TaskType.CampReward)
        {
            pt.action = 1096;
        }
        //公会
        else if (_type == TaskType.GuildeDaily)
        {
            pt.action = 1243;
        }
        else if (_type == TaskType.CountryDaily)
        {
            pt.action = 1260;
        }
        else if (_type == TaskType.CountryDailyProtect)
        {
            pt.action = 1260;
        }

        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Asks to raise a loop to full stars. Five stars or more stops with a message. Otherwise the
    /// packet is sent only when unbound plus bound diamonds reach costDiamondMaxStar; with 6 and 3
    /// against 10, the recharge prompt opens instead. Daily and guild types first set which window
    /// opens afterwards.
    /// </summary>
    public void C2S_AskMaxSatr(TaskType _type)
    {
        // The five-star cap is checked against the star count of the loop type that is passed.
        int _loopStar = _type == TaskType.CampReward ? campCurStar : (_type == TaskType.GuildeDaily ? curguildeStar : curStar);
        if (_loopStar >= 5)
        {
            GameCenter.messageMng.AddClientMsg("已经满星了", true);
            return;
        }
        int diamond = GameCenter.curMainPlayer.actorInfo.DiamondCount;
        int bindDiamond = GameCenter.curMainPlayer.actorInfo.BindDiamondCount;
        pt_action_d002 pt = new pt_action_d002();
        if (_type == TaskType.PostReward)
        {
            InventoryUtility.SetNextWndType(GUIType.POSTREWARD, SubGUIType.NONE);
            pt.action = 1087;
        }
        else if (_type == TaskType.CampReward)
        {
            pt.action = 1093;
        }
        //公会满星
        else if (_type == TaskType.GuildeDaily)
        {
            InventoryUtility.SetNextWndType(GUIType.GUILDMAIN, SubGUIType.NONE);
            pt.action = 1241;
        }

        if (diamond + bindDiamond >= costDiamondMaxStar)
        {
            Debug.Log("发送协议");
            NetMsgMng.SendMsg(pt);
        }
        else
        {
            GameCenter.messageMng.AddClientMsg(137, (obj) =>
            {
                GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE, GUIType.NONE);
            }, (obj) =>
            {

            });
        }
    }

    /// <summary>
    /// Claims the ten-loop reward of a loop type. The camp type shows a message while curCampCount
    /// is 10 or less.
    /// </summary>
    public void C2S_AskTenCountReward(TaskType _type)
    {
        pt_action_d002 pt = new pt_action_d002();
        if (_type == TaskType.PostReward)
        {
            pt.action = 1092;
        }
        else if (_type == TaskType.CampReward)
        {
            if (curCampCount <= 10)
            {
                GameCenter.messageMng.AddClientMsg("请先完成全部阵营任务", true);
            }
            else
            {
                pt.action = 1095;
            }
        }
        //公会十环奖励
        else if (_type == TaskType.GuildeDaily)
        {
            pt.action = 1242;
        }
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Checks combined diamonds against the fee. When enough, a confirm dialog showing the fee
    /// sends the given action only on confirm; otherwise DiamondIsNotEnough runs.
    /// </summary>
    public void C2S_AskFinishAllTask(int _needMoney, int _action)
    {
        int diamond = GameCenter.curMainPlayer.actorInfo.DiamondCount;
        int bindDiamond = GameCenter.curMainPlayer.actorInfo.BindDiamondCount;
        string[] _content = new string[] { _needMoney.ToString() };
        if (diamond + bindDiamond >= _needMoney)
        {
            GameCenter.messageMng.AddClientMsg(121, _content, (obj) =>
            {
                NetMsgMng.SendMsg(new pt_action_d002
                {
                    action = _action
                });
            });
        }
        else
        {
            DiamondIsNotEnough(_action);
        }
    }

    /// <summary>
    /// Sets the window to return to after recharge for actions 1088 and 1240, then opens the
    /// recharge prompt.
    /// </summary>
    protected void DiamondIsNotEnough(int _action)
    {
        if (_action == 1088)
        {
            InventoryUtility.SetNextWndType(GUIType.POSTREWARD, SubGUIType.NONE);
        }
        //公会
        if (_action == 1240)
        {
            InventoryUtility.SetNextWndType(GUIType.GUILDMAIN, SubGUIType.NONE);
        }

        GameCenter.messageMng.AddClientMsg(137, (obj) =>
        {
            GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE, GUIType.NONE);
        }, (obj) =>
        {

        });
    }
    /// <summary>
    /// 获取当前的日常环任务
    /// </summary>
    protected void SetCurPostInfo()
    {
        // GetTaskDic never returns null, so the count check and loop are safe. With several
        // entries, the last enumerated one becomes current. With none, the field is nulled. The
        // change event fires either way.
        Dictionary<int, TaskInfo> _dic = GetTaskDic(TaskType.PostReward);

        if (_dic.Count == 0)
        {
            curPostInfo = null;
        }

        foreach (TaskInfo _info in _dic.Values)
        {
            curPostInfo = _info;
        }

        if (PostTaskChangeEvent != null)
        {
            PostTaskChangeEvent();
        }
    }

    /// <summary>
    /// Cost comes from curPlayerExpRef, so RefreshAlongPlayerLv must have found a level config
    /// first. On confirm, action 1089 is sent; when short of diamonds, the recharge prompt sets the
    /// daily window as the return target.
    /// </summary>
    public void C2S_AskReLoad()
    {
        int diamond = GameCenter.curMainPlayer.actorInfo.DiamondCount;
        int bindDiamond = GameCenter.curMainPlayer.actorInfo.BindDiamondCount;
        string[] _content = new string[] { curPlayerExpRef.resetDailyCost.ToString() };
        if (diamond + bindDiamond >= curPlayerExpRef.resetDailyCost)
        {
            GameCenter.messageMng.AddClientMsg(122, _content, (obj) =>
            {
                NetMsgMng.SendMsg(new pt_action_d002
                {
                    action = 1089
                });
            });
        }
        else
        {
            GameCenter.messageMng.AddClientMsg(137, (obj) =>
            {
                InventoryUtility.SetNextWndType(GUIType.POSTREWARD, SubGUIType.NONE);
                GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE, GUIType.NONE);
            }, (obj) =>
            {

            });
        }
    }

    /// <summary>
    /// Reads curPostInfo without a null check; JugeCanFinishAllPostTask is the guard that returns
    /// false for a missing task.
    /// </summary>
    public void AskFinishAllPostTask()
    {
        if (curPostInfo.TaskState != TaskStateType.Finished)
        {
            C2S_AskFinishAllTask(FinishAllTaskFee(), 1088);
        }
    }

    public bool JugeCanFinishAllPostTask()
    {
        bool _bol = false;
        if (curPostInfo != null)
        {
            _bol = curPostInfo.TaskState != TaskStateType.Finished;
        }
        return _bol;
    }

    /// <summary>
    /// Builds the reset label as used count over base plus VIP allowance. For example, 0 used,
    /// reloadNum 1 and an exWantedTimes of 2 give "重置(0/3)".
    /// </summary>
    public string RelaodTimes()
    {
        int _vipLev = GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel;
        int initreloadNum = ConfigMng.Instance.GetVipRef(_vipLev).exWantedTimes;
        string _str = "重置";
        _str += "(" + curResetNum + "/" + (reloadNum + initreloadNum) + ")";
        return _str;
    }

    //一键日常环任务需要的钻石数量
    public int FinishAllTaskFee()
    {
        int _left = 10 - curPostCount + 1;
        return _left * (costDiamondFinishAll / 10);
    }

    //完成当前任务
    public void C2S_AskFinishCurPostTask()
    {
        C2S_ReqCommitTask(curPostInfo.ID, curPostInfo.Step);
    }
    //领取周常任务
    public void C2S_AskPostWeekReward(int _id)
    {
        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.action = 1252;
        pt.data = (ulong)_id;
        curWeekRewrdID = _id;
        NetMsgMng.SendMsg(pt);
    }
    //请求周常奖励领取数据
    public void C2S_AskPostWeekRewardData()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = 1253;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Copies the server's reset, loop, star and reward-state counts, then reports the loop count
    /// against a target of 10 to the function-tip progress.
    /// </summary>
    protected void S2C_GetStarAndCount(Pt _pt)
    {
        pt_wanted_task_d132 pl = _pt as pt_wanted_task_d132;
        curResetNum = (int)pl.wanted_reset_num;
        curPostCount = (int)pl.wanted_task_loop;
        curStar = (int)pl.wanted_task_star;
        getTenCountReward = (int)pl.wanted_rewards_state;

        GameCenter.mainPlayerMng.UpdateFunProcess(FunctionTipTag.PostReward, curPostCount, 10);

        if (GetStarAndCountEvent != null)
        {
            GetStarAndCountEvent();
        }
    }

    //完成十环任务获取奖励
    protected void S2C_GetTenCountRewardSuccess(Pt _pt)
    {
        pt_task_rewards_succeed_d133 pl = _pt as pt_task_rewards_succeed_d133;
        List<EquipmentInfo> _equipList = new List<EquipmentInfo>();
        if (pl.get_success_list.Count > 0)
        {
            int _action = (int)pl.get_success_list[0].success_action;
            if (_action == 3)
            {
                _equipList = rewardList;
                getTenCountReward = 1;
            }
            else if (_action == 4)   //阵营十环
            {
                _equipList = rewardList;
                campGetTenCountReward = 1;
            }
            else if (_action == 9999)   //周常任务
            {
                PostWeekRewardRef curRef = ConfigMng.Instance.GetPostWeekRewardRef(curWeekRewrdID);
                if (curRef != null)
                {
                    List<EquipmentInfo> _tempList = GameCenter.mainPlayerMng.MainPlayerInfo.GetRewardListAlongProf(curRef.dropid);
                    if (_tempList != null)
                    {
                        _equipList = _tempList;
                    }
                    else
                    {
                        Debug.LogError("list=null");
                    }
                }
                else
                {
                    Debug.LogError("curRef=null");
                }

                //刷新是否领取的
                C2S_AskPostWeekRewardData();
            }
            else if (_action == 9)   //跑环
            {
                _equipList = rewardList;
            }

        }
        GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;

        PlayGameStage _p = GameCenter.curGameStage as PlayGameStage;
        if (_p != null)
        {
            _p.RandomBoxReward(_equipList);
        }

        if (GetTenCountRewardSuccessEvent != null)
        {
            GetTenCountRewardSuccessEvent();
        }
    }

    //下发周常领取情况
    protected void S2C_GetPostWeekRewardState(Pt _pt)
    {
        pt_week_rewards_info_d16d pl = _pt as pt_week_rewards_info_d16d;
        postWeekCount = (int)pl.week_rewards_time;
        for (int i = 0; i < pl.week_rewards_list.Count; i++)
        {
            int _id = (int)pl.week_rewards_list[i].week_rewards_id;
            if (!postWeekRewardIsGotDic.ContainsKey(_id))
            {
                postWeekRewardIsGotDic.Add(_id, true);
            }
            postWeekRewardIsGotDic[_id] = true;
        }
        if (GetPostWeekRewardStateEvent != null)
        {
            GetPostWeekRewardStateEvent();
        }
    }

    //重新初始化周常任务
    protected void InitWeekPostTask()
    {
        postWeekRewardIsGotDic.Clear();
        postWeekCount = 0;
    }

    //完成当前任务
    public void C2S_AskFinishCurCampTask()
    {
        C2S_ReqCommitTask(curCampInfo.ID, curCampInfo.Step);
    }

    /// <summary>
    /// 获取当前的阵营任务
    /// </summary>
    protected void SetCurCampInfo()
    {
        Dictionary<int, TaskInfo> _dic = GetTaskDic(TaskType.CampReward);

        if (_dic.Count == 0)
        {
            curCampInfo = null;
        }

        foreach (TaskInfo _info in _dic.Values)
        {
            curCampInfo = _info;
        }

        if (CampTaskChangeEvent != null)
        {
            CampTaskChangeEvent();
        }
    }

    /// <summary>
    /// A finished camp task blocks the one-click finish with a message that a reward is waiting.
    /// curCampInfo must not be null here.
    /// </summary>
    public void AskFinishAllCampTask()
    {
        if (curCampInfo.TaskState == TaskStateType.Finished)
        {
            GameCenter.messageMng.AddClientMsg("有奖励未领取", true);
            return;
        }

        C2S_AskFinishAllTask(FinishAllCampTaskFee(),1094);

    }

    //一键阵营任务需要的钻石数量
    public int FinishAllCampTaskFee()
    {
        int _left = 10 - curCampCount + 1;
        return _left * (costDiamondFinishAll / 10);
    }

    /// <summary>
    /// Stores the camp counters and notifies listeners. When the count passes 10, GetCampTask runs
    /// with no packet, which moves a finished current camp task to the ended store, and then the
    /// camp NPC window is closed.
    /// </summary>
    protected void S2C_GetCampStarAndCount(Pt _pt)
    {
        pt_camp_task_d135 pl = _pt as pt_camp_task_d135;
        curCampCount = (int)pl.camp_task_loop;
        campCurStar = (int)pl.camp_task_star;
        campGetTenCountReward = (int)pl.camp_rewards_state;
        if (GetCampStarAndCountEvent != null)
        {
            GetCampStarAndCountEvent();
        }
        if (curCampCount > 10)
        {
            GetCampTask();
            CloseNpcTaskWnd(TaskType.CampReward);
        }
    }

    /// <summary>
    /// Picks the current camp task and copies campCurStar onto it; call it after either the camp
    /// task or the star count changes.
    /// </summary>
    public void UpdataCampInfoAndStar()
    {
        SetCurCampInfo();
        if (curCampInfo != null)
        {
            curCampInfo.UpdateStar(campCurStar);
        }
    }

    /// <summary>
    /// Shows loops remaining as "n/10", clamped to the range 0 to 10. A count of 3 gives 10-3+1 =
    /// 8, so "8/10", and a count of 12 gives -1, clamped to "0/10".
    /// </summary>
    public string CampTaskProcess
    {

        get
        {
            string tmpStr = string.Empty;

            int _campCount = Mathf.Clamp(10 - curCampCount + 1, 0, 10);

            tmpStr = _campCount + "/" + 10;

            return tmpStr;
        }
    }


    /// <summary>
    /// 获取当前跑环任务
    /// </summary>
    protected void SetCurGuildeInfo()
    {
        Dictionary<int, TaskInfo> _dic = GetTaskDic(TaskType.GuildeDaily);

        if (_dic.Count == 0)
        {
            curGuildeInfo = null;
        }

        foreach (TaskInfo _info in _dic.Values)
        {
            curGuildeInfo = _info;
        }

        if (GuildeTaskChangeEvent != null)
        {
            GuildeTaskChangeEvent();
        }
    }

    /// <summary>
    /// Same flow as C2S_AskReLoad, priced by the same resetDailyCost, but it sends action 1239 and
    /// returns to the guild window after recharge.
    /// </summary>
    public void C2S_AskGuildeReLoad()
    {
        int diamond = GameCenter.curMainPlayer.actorInfo.DiamondCount;
        int bindDiamond = GameCenter.curMainPlayer.actorInfo.BindDiamondCount;
        string[] _content = new string[] { curPlayerExpRef.resetDailyCost.ToString() };
        if (diamond + bindDiamond >= curPlayerExpRef.resetDailyCost)
        {
            GameCenter.messageMng.AddClientMsg(122, _content, (obj) =>
            {
                NetMsgMng.SendMsg(new pt_action_d002
                {
                    action = 1239
                });
            });
        }
        else
        {
            GameCenter.messageMng.AddClientMsg(137, (obj) =>
            {
                InventoryUtility.SetNextWndType(GUIType.GUILDMAIN, SubGUIType.NONE);
                GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE, GUIType.NONE);
            }, (obj) =>
            {

            });
        }
    }

    /// <summary>
    /// curGuildeInfo must not be null; JugeCanFinishAllGuildeTask performs that check.
    /// </summary>
    public void AskFinishAllGuildeTask()
    {
        if (curGuildeInfo.TaskState != TaskStateType.Finished)
        {

            C2S_AskFinishAllTask(FinishAllGuildeTaskFee(), 1240);

        }
    }

    public bool JugeCanFinishAllGuildeTask()
    {
        bool _bol = false;
        if (curGuildeInfo != null)
        {
            _bol = curGuildeInfo.TaskState != TaskStateType.Finished;
        }
        return _bol;
    }

    /// <summary>
    /// Label is guild resets used over the base allowance only, for example "重置(0/1)".
    /// </summary>
    public string RelaodGuildeTimes()
    {
        int _vipLev = GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel;
        int initreloadNum = ConfigMng.Instance.GetVipRef(_vipLev).exWantedTimes;
        string _str = "重置";
        _str += "(" + curGuildeResetNum + "/" + reloadNum + ")";
        return _str;
    }

    //一键公会跑环任务需要的钻石数量
    public int FinishAllGuildeTaskFee()
    {

        int _left = 10 - curguildeCount + 1;
        return _left * (costDiamondFinishAll / 10);
    }

    //完成当前任务
    public void C2S_AskFinishCurGuildeTask()
    {
        C2S_ReqCommitTask(curGuildeInfo.ID, curGuildeInfo.Step);
    }

    //公会任务10层返回协议
    protected void S2C_GetGuildeStarAndCount(Pt _pt)
    {
        pt_guild_task_d166 pl = _pt as pt_guild_task_d166;
        curGuildeResetNum = (int)pl.guild_task_reset_num;
        curguildeCount = (int)pl.guild_task_loop;
        curguildeStar = (int)pl.guild_task_star;
        getguildeTenCountReward = (int)pl.guild_task_rewards_state;

        if (GetGuildeStarAndCountEvent != null)
        {
            GetGuildeStarAndCountEvent();
        }
    }

    /// <summary>
    /// 获取当前阵营战任务
    /// </summary>
    public void SetCurCountryFightInfo()
    {
        Dictionary<int, TaskInfo> _dic = GetTaskDic(CurCountryTaskType);

        if (_dic.Count == 0)
        {
            curCountryFightInfo = null;
        }

        foreach (TaskInfo _info in _dic.Values)
        {
            curCountryFightInfo = _info;
        }

        if (CountryFightTaskChangeEvent != null)
        {
            CountryFightTaskChangeEvent();
        }
    }

    //完成当前阵营战任务
    public void C2S_AskFinishCurCountryFightTask()
    {
        C2S_ReqCommitTask(curCountryFightInfo.ID, curCountryFightInfo.Step);
    }

    /// <summary>
    /// Only the loop count and star count are kept from the packet before listeners are notified.
    /// </summary>
    protected void S2C_GetCountryFightStarAndCount(Pt _pt)
    {
        pt_fortress_task_info_d172 pl = _pt as pt_fortress_task_info_d172;
        int _taskId = (int)pl.task_id;
        int _taskStep = (int)pl.task_step;
        int _starNum = (int)pl.task_star;
        curCountryCount = (int)pl.task_loop;
        curCountryFightStar = _starNum;

        if (GetCountryFightStarAndCountEvent != null)
        {
            GetCountryFightStarAndCountEvent();
        }
    }

    //请求任务奖励
    public void C2S_AskTaskRewardList(TaskInfo _info)
    {
        NetMsgMng.SendMsg(new pt_action_two_int_d012
        {
            action = 1236,
            data_One = (ulong)_info.ID,
            data_Two = (ulong)_info.Step
        });
    }

    /// <summary>
    /// Applies server reward data to the in-progress task found through the step config's category.
    /// An unknown task is skipped, but UpdateTaskListEvent still fires.
    /// </summary>
    protected void S2C_UpdateTaskList(Pt _pt)
    {
        pt_task_rewards_info_d165 pl = _pt as pt_task_rewards_info_d165;
        int _taskId = (int)pl.task_id;
        int _taskStep = (int)pl.task_step;
        TaskStepRef taskStepTemp = ConfigMng.Instance.GetTaskStepRef(_taskId, _taskStep);

        if (taskStepTemp != null && taskInfoDic.ContainsKey(taskStepTemp.sort) && taskInfoDic[taskStepTemp.sort].ContainsKey(_taskId))
        {
            taskInfoDic[taskStepTemp.sort][_taskId].UpdateServerDataRewardDic(pl);
        }

        if (UpdateTaskListEvent != null)
        {
            UpdateTaskListEvent();
        }
    }

    /// <summary>
    /// Builds the dialog list for an NPC. First, its config offers are filtered by level and
    /// profession, with KillMonster and GuildeDaily skipped. Next, in-progress tasks are added that
    /// are UnTake at this take-from NPC or already taken and committed here. Offer, KillMonster and
    /// the other side's country type are excluded. The result is sorted with SortForNPC.
    /// </summary>
    public List<TaskInfo> GetNPCTaskList(int _npcID)
    {
        List<TaskInfo> _list = new List<TaskInfo>();
        CampType campTemp = GameCenter.mainPlayerMng.MainPlayerInfo.PlayerCamp;
        if (npcStartTaskInfoDic.ContainsKey(_npcID))
        {
            PlayerConfig playerCfg = ConfigMng.Instance.GetPlayerConfig(GameCenter.mainPlayerMng.MainPlayerInfo.Prof);
            foreach (TaskInfo newInfo in npcStartTaskInfoDic[_npcID].Values)
            {
                bool isProfMatch = false;
                if (newInfo.ReqProf != 0)
                {
                    PlayerConfig needCfg = ConfigMng.Instance.GetPlayerConfig(newInfo.ReqProf);
                    if (playerCfg != null && needCfg != null)
                    {
                        int playerCfgSign = playerCfg.proFlag;
                        int needCfgSign = needCfg.proFlag;
                        // Profession matching is a bitmask test: every bit of the required flag
                        // must be set in the player's flag. For example, a player flag of 6
                        // matches a required 2 (6&2 = 2) but not 8.
                        isProfMatch = (playerCfgSign & needCfgSign) == needCfgSign;
                    }
                }
                else
                {
                    isProfMatch = true;
                }
                if (newInfo.TaskType == TaskType.KillMonster || newInfo.TaskType == TaskType.GuildeDaily)
                {
                    continue;
                }
                if (newInfo.ReqLevel <= GameCenter.mainPlayerMng.MainPlayerInfo.Level && isProfMatch)   //要求等级
                {
                    // Campless country-daily offers appear only for the type matching the player's
                    // side and while the camp fight state allows it. Other campless offers always
                    // appear.
                    if (newInfo.TaskCamp == CampType.Campless)   //无要求阵营
                    {
                        //阵营战任务特殊判断
                        if (newInfo.TaskType == TaskType.CountryDaily || newInfo.TaskType == TaskType.CountryDailyProtect)
                        {
                            if (newInfo.TaskType == CurCountryTaskType && IsCanTaskCounryTask)
                            {
                                _list.Add(newInfo);
                            }
                        }
                        else
                        {
                            _list.Add(newInfo);
                        }

                    }
                    else
                    {
                        // An offer tied to a camp shows when it matches the current camp task's
                        // EID and the player's camp, and that task is not finished. A Dart offer
                        // shows when it matches the current dart task and the dart task in
                        // progress is finished.
                        if (curCampInfo != null)
                        {
                            if ((newInfo.EID == curCampInfo.EID) && (newInfo.TaskCamp == campTemp) && (curCampInfo.TaskState != TaskStateType.Finished))
                            {
                                _list.Add(newInfo);
                            }
                        }
                        if (newInfo.TaskType == TaskType.Dart && newInfo.TaskCamp == campTemp && newInfo.EID == GameCenter.dartMng.CurDartTaskID)
                        {
                            if (GetDartTaskInfo() != null && GetDartTaskInfo().TaskState == TaskStateType.Finished)
                            {
                                _list.Add(newInfo);
                            }
                        }
                    }

                }
            }
        }

        //已领取的可提交任务
        foreach (Dictionary<int, TaskInfo> _dic in taskInfoDic.Values)
        {
            foreach (TaskInfo _info in _dic.Values)
            {
                if (_info.TakeFromNPCID == _npcID && _info.TaskState == TaskStateType.UnTake)
                {
                    if (_info.TaskType != TaskType.Offer && _info.TaskType != OtherCountryTaskType && _info.TaskType != TaskType.KillMonster)
                    {
                        _list.Add(_info);
                    }

                }
                if (_info.CommitNPCID == _npcID && _info.TaskState != TaskStateType.UnTake)
                {
                    if (_info.TaskType != TaskType.Offer && _info.TaskType != OtherCountryTaskType && _info.TaskType != TaskType.KillMonster)
                    {
                        _list.Add(_info);
                    }
                }
            }
        }
        //排序
        _list.Sort(SortForNPC);

        return _list;

    }

    #region 阵营战任务
    /// <summary>
    /// True when there is no camp info yet, or when the camp's DefCamp equals the player's camp.
    /// </summary>
    public bool IsCountryAttack
    {
        get
        {
            bool isAttack = true;
            if (GameCenter.campMng.MyCampInfo != null)
            {
                int _m = GameCenter.campMng.MyCampInfo.DefCamp;
                int _n = GameCenter.mainPlayerMng.MainPlayerInfo.Camp;
                isAttack = _m == _n;
            }
            return isAttack;
        }
    }

    /// <summary>
    /// False without camp info, and false while the fight state is 1 or 4.
    /// </summary>
    public bool IsCanTaskCounryTask
    {
        get
        {
            bool isCanTask = false;
            if (GameCenter.campMng.MyCampInfo != null)
            {
                isCanTask = GameCenter.campMng.MyCampInfo.FightState != 1 && GameCenter.campMng.MyCampInfo.FightState != 4;
            }
            return isCanTask;
        }
    }

    public bool IsCanTakeTaskCountry
    {
        get
        {
            return true;
        }
    }

    public bool MainPlayLevelIsEnough
    {
        get
        {
            int levelLimit = 48;   //阵营战限制等级
            int level = GameCenter.mainPlayerMng.MainPlayerInfo.Level;
            return level >= levelLimit;
        }
    }

    /// <summary>
    /// The attack side starts at the NPC configured for CountryDailyProtect, and the other side at
    /// the one for CountryDaily.
    /// </summary>
    public int StartNpcID
    {
        get
        {
            if (IsCountryAttack)
            {
                return ConfigMng.Instance.TaskNpcID(TaskType.CountryDailyProtect);
            }
            else
            {
                return ConfigMng.Instance.TaskNpcID(TaskType.CountryDaily);
            }
        }
    }

    public TaskType CurCountryTaskType
    {
        get
        {
            return IsCountryAttack ? TaskType.CountryAttack : TaskType.CountryProtect;
        }
    }

    public TaskType OtherCountryTaskType
    {
        get
        {
            return IsCountryAttack ? TaskType.CountryProtect : TaskType.CountryAttack;
        }
    }
    #endregion

    /// <summary>
    /// Subscribed in Init. A level change can unlock offers, so they are recomputed for every NPC.
    /// </summary>
    protected void OnMainPlayerLevelChange(ActorBaseTag _tag, int _value, bool _fromAbility)
    {
        if (_tag == ActorBaseTag.Level)
        {
            CalculateNPCStartTask();
        }
    }

    /// <summary>
    /// Rebuilds all offers for every NPC in the config table. An NPC with no configured start list
    /// gets no entry, while one whose start steps all fail the filter gets an empty dictionary.
    /// </summary>
    protected void CalculateNPCStartTask()
    {
        npcStartTaskInfoDic.Clear();
        FDictionary _npcDic = ConfigMng.Instance.GetNpcRefTable();
        foreach (int _npcID in _npcDic.Keys)
        {
            Dictionary<int, TaskInfo> _list = InitNPCStartTaskDic(_npcID);
            if (_list != null)
            {
                npcStartTaskInfoDic[_npcID] = _list;
            }
        }
    }

    /// <summary>
    /// An offer needs a non-Daily category, a level requirement the player meets, a line that is
    /// neither ended nor in progress in that category, and a satisfied prerequisite. Each offer is
    /// a fresh TaskInfo at step 1 in UnTake state.
    /// </summary>
    protected Dictionary<int, TaskInfo> InitNPCStartTaskDic(int _npcID)
    {
        MainPlayerInfo _mainPlayer = GameCenter.mainPlayerMng.MainPlayerInfo;
        if (_mainPlayer == null)
        {
            return null;
        }

        int _lv = _mainPlayer.Level;
        List<TaskStepRef> _list = ConfigMng.Instance.GetStartTaskListFromNPC(_npcID);
        if (_list != null)
        {
            Dictionary<int, TaskInfo> _dic = new Dictionary<int, TaskInfo>();
            foreach (TaskStepRef _stepRef in _list)
            {
                if ((_stepRef.sort != TaskType.Daily)     //不是日常环任务，
                    && _stepRef.need_lev <= _lv      //激活等级够
                    && !IsTaskEnded(_stepRef.task, _stepRef.sort)                  //没结束
                    && !IsTaskStepping(_stepRef.task, _stepRef.sort)               //不在进行中的任务  
                    && IsStartTaskCanTake(_stepRef)
                    )
                {
                    _dic[_stepRef.task] = new TaskInfo(_stepRef.task, 1, TaskStateType.UnTake);
                }
            }
            return _dic;
        }
        return null;
    }

    /// <summary>
    /// Unlike GetTaskDic, an NPC with no entry gives null here, so callers must check for it.
    /// </summary>
    public Dictionary<int, TaskInfo> GetNPCStartTaskDic(int _npcID)
    {
        if (npcStartTaskInfoDic.ContainsKey(_npcID))
        {
            return npcStartTaskInfoDic[_npcID];
        }
        return null;
    }

    /// <summary>
    /// Passing true opens the little map and skill-release UI. Passing false releases both and the
    /// menu.
    /// </summary>
    public void SetNPCDialogActive(bool _state)
    {
        if (_state)
        {
            GameCenter.uIMng.SwitchToUI(GUIType.LITTLEMAP, GUIType.NONE);
            GameCenter.uIMng.SwitchToUI(GUIType.SKILLRELEASE, GUIType.NONE);
        }
        else
        {
            GameCenter.uIMng.ReleaseGUI(GUIType.LITTLEMAP);
            GameCenter.uIMng.ReleaseGUI(GUIType.SKILLRELEASE);
            GameCenter.uIMng.ReleaseGUI(GUIType.MENU);
        }
    }
}
