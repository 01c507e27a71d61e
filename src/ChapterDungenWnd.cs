/*
 * Drives the chapter-dungeon window: it lays out chapter cards for the current difficulty, a strip
 * of chapter rewards and a list of the player's current tasks. OnOpen subscribes FillChapterInfo,
 * RefreshReward and RefreshTask to manager events, and OnClose removes the same three handlers, so
 * the window redraws only while it is open. Chapter cards come from a fixed array of five slots.
 * Reward and task rows are pooled in lists that grow by cloning and are hidden, not destroyed,
 * when fewer are needed. Clicking a task row paths toward the task, commits it or accepts it,
 * depending on its type and state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChapterDungenWnd : GUIBase
{

    /// <summary>
    /// Fixed slots filled in config order by FillChapterInfo; slots beyond the chapters returned
    /// for the difficulty are hidden.
    /// </summary>
    public ChapterItemUI[] chapter = new ChapterItemUI[5];
    public UIGrid rewardGird;
    public GameObject rewardGo;
    public GameObject shopGo;
    public UIButton normalBtn;
    public UIButton heroBtn;
    /// <summary>
    /// Pool of reward item objects. Index 0 is the rewardGo prototype itself, added in Awake, so
    /// the first reward reuses it and later ones are clones.
    /// </summary>
    private List<GameObject> rewardItemList = new List<GameObject>();
    private List<DungenrewardRef> rewardRefList = new List<DungenrewardRef>();

    public TaskListSingle taskListSingleInstance;
    public UIGrid taskGird;            //界面任务列表UI grid对象
    /// <summary>
    /// Pool of task rows shared by every task type. Rows are only ever appended, and RefreshTask
    /// hides them all before refilling from index 0.
    /// </summary>
    private List<GameObject> taskList = new List<GameObject>();//界面任务UI列表

    protected TaskListSingle taskUI;  //课界面任务UI实例


    void Awake()
    {
        mutualExclusion = true;
        base.layer = GUIZLayer.NORMALWINDOW;

        //商店
        UIEventListener.Get(shopGo).onClick = delegate(GameObject a) 
        {
            GameCenter.uIMng.SwitchToUI(GUIType.DUNGEONSTORE);
        };

        //将奖励列表的原型放入列表中
        if (rewardGo != null)
        {
            // The prototype stays hidden until RefreshReward needs it, and then it serves as the
            // first pooled item.
            rewardGo.SetActive(false);
            rewardItemList.Add(rewardGo);
        }

        //切换章节难度
        if (normalBtn != null)
        {
            UIEventListener.Get(normalBtn.gameObject).onClick = delegate(GameObject a)
            {
            };
        }

        if (heroBtn != null)
        {
            // This button is shown only while the difficulty is HARD (see FillChapterInfo).
            // Clicking it sets the difficulty to NORMAL and redraws the chapters at once rather
            // than waiting for a manager event.
            UIEventListener.Get(heroBtn.gameObject).onClick = delegate(GameObject a)
            {
                if (heroBtn != null)
                {
                    heroBtn.gameObject.SetActive(false);
                }

                if (normalBtn != null)
                {
                    normalBtn.gameObject.SetActive(true);
                }

                GameCenter.dungeonMng.CurChapterDiff = (int)Diff.NORMAL;
                FillChapterInfo();
            };
        }

        
    }

    protected override void OnOpen()
    {

        base.OnOpen();

        // Each += here has a matching -= in OnClose; without it the manager would keep calling
        // into this window after it closes.
        GameCenter.taskMng.OnTaskListUpdate += this.RefreshTask;
        GameCenter.dungeonMng.OnChapterRewardUpdate += this.RefreshReward;
        GameCenter.dungeonMng.OnDungeonInfoListUpdate += this.FillChapterInfo;

        // Rewards are not drawn here directly; RefreshReward runs when the manager raises
        // OnChapterRewardUpdate.
        GameCenter.dungeonMng.C2S_HaveGetRewardList();
        FillChapterInfo();
        RefreshTask();
    }

    protected override void OnClose()
    {

        base.OnClose();
        GameCenter.taskMng.OnTaskListUpdate -= this.RefreshTask;
        GameCenter.dungeonMng.OnChapterRewardUpdate -= this.RefreshReward;
        GameCenter.dungeonMng.OnDungeonInfoListUpdate -= this.FillChapterInfo;

    }

    /// <summary>
    /// Reads the current difficulty and shows the matching toggle button. It then hands each
    /// configured chapter to the next ChapterItemUI slot in dictionary order and hides unused
    /// slots. For example, three chapters fill slots 0 to 2, and the loop after the foreach hides
    /// slots 3 and 4.
    /// </summary>
    void FillChapterInfo()
    {
        int diff = GameCenter.dungeonMng.CurChapterDiff;

        if (normalBtn != null)
        {
            normalBtn.gameObject.SetActive(diff == (int)Diff.NORMAL);
        }

        if (heroBtn != null)
        {
            heroBtn.gameObject.SetActive(diff == (int)Diff.HARD);
        }

        FDictionary dic = ConfigMng.Instance.GetDungenChapterDiff(diff);
        int idx = 0;
        foreach (DungeonChapter data in dic.Values)
        {
            if (chapter[idx]  != null)
            {
                chapter[idx].RefreshChapterItem(data);
            }

            idx++;
        }

        for (; idx < chapter.Length; idx++)
        {
            if (chapter[idx] != null)
            {
                chapter[idx].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Picks which reward list to show. list1 is kept while any of its ids is missing from
    /// haveGetRewardList, and list2 replaces it only once every list1 reward has been claimed. An
    /// empty list1 counts as fully claimed, so list2 is shown. The grid is set to put all rewards
    /// on one line.
    /// </summary>
    void RefreshReward()
    {
        rewardRefList.Clear();
        List<DungenrewardRef> list1 = ConfigMng.Instance.GetDungenreward(true);
        List<DungenrewardRef> list2 = ConfigMng.Instance.GetDungenreward(false);

        bool lingquwan = true;
        for (int i = 0; i < list1.Count; i++)
        {
            int id = list1[i].id;                
            if (!GameCenter.dungeonMng.haveGetRewardList.Contains(id))
            {
                lingquwan = false;
                break;
            }
        }

        if (!lingquwan)
        {
            rewardRefList = list1;
        }
        else
        {
            rewardRefList = list2;
        }

        if (rewardGird != null)
        {
            rewardGird.maxPerLine = rewardRefList.Count;
        }

        for (int i = 0; i < rewardRefList.Count; i++)
        {
            GameObject go = null;

            // Existing items are reused and clones are made only when more are needed. Leftover
            // items from a longer earlier list are hidden after this loop.
            if (rewardItemList.Count <= i)
            {
                // Example: with three rewards and only the prototype pooled, index 0 reuses the
                // prototype and indexes 1 and 2 are cloned. A later call with two rewards reuses
                // two items and the loop below hides the third.
                go = GameObject.Instantiate(rewardGo);
                rewardItemList.Add(go);
            }
            else
            {
                go = rewardItemList[i];
            }

            // Clones are reparented beside the prototype, and their position and scale are reset
            // so the grid can lay them out. Setting repositionNow at the end asks the grid to
            // reposition them.
            go.transform.parent = rewardGo.transform.parent;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;

            DungenRewardItem comp = go.GetComponent<DungenRewardItem>();
            DungenrewardRef refdata = rewardRefList[i];
            if (comp != null)
            {
                comp.RefreshRewardItem(refdata);
            }

            go.SetActive(true);
        }

        for (int i = rewardRefList.Count; i < rewardItemList.Count; i++)
        {
            if (rewardItemList[i] != null)
            {
                rewardItemList[i].SetActive(false);
            }
        }

        if (rewardGird != null)
        {
            rewardGird.repositionNow = true;
        }
    }

    /// <summary>
    /// The signature matches OnTaskListUpdate; the arguments are ignored and the whole list is
    /// rebuilt.
    /// </summary>
    protected void RefreshTask(TaskDataType dataType, TaskType type)
    {
        RefreshTask();
    }

    /// <summary>
    /// Rebuilds the task list in a fixed type order, and each per-type call starts at the row index
    /// the previous call returned. Rows left over from an earlier, longer list stay hidden.
    /// </summary>
    protected void RefreshTask()
    {
        //清空任务列表
        for (int i = 0; i < taskList.Count; ++i)
        {
            if (null != taskList[i])
                taskList[i].gameObject.SetActive(false);
        }

        bool guildeInfo = GameCenter.mainPlayerMng.MainPlayerInfo.IsJoinedGuild;
        int startIdx = 0;

        //刷新主线任务 支线任务 阵营奖励任务 师门奖励任务 跑环任务 杀怪拾取任务 仙力修炼任务
        startIdx = RefreshTask(TaskType.Main, startIdx);
        // Example: two main tasks take rows 0 and 1, so branch tasks start at row 2.
        startIdx = RefreshTask(TaskType.Branch, startIdx);
        startIdx = RefreshTask(TaskType.CampReward, startIdx);
        startIdx = RefreshTask(TaskType.PostReward, startIdx);
        startIdx = RefreshTask(TaskType.RunCircle, startIdx);
        startIdx = RefreshTask(TaskType.KillMonster, startIdx);
        startIdx = RefreshTask(TaskType.Grow, startIdx);
        //帮派任务
        startIdx = RefreshTask(TaskType.Guild, startIdx);
        //日常跑环任务（10环任务）
        startIdx = RefreshTask(TaskType.Daily, startIdx);
        //其他系统发布的任务（内测跑环任务）
        startIdx = RefreshTask(TaskType.Offer, startIdx);
        //战盟日常任务
        if (guildeInfo && GameCenter.mainPlayerMng.IsOpenFun(FunctionType.FightWorld))
        {
            // Guild daily tasks are listed only when the player has joined a guild and the
            // FightWorld function is open.
            startIdx = RefreshTask(TaskType.GuildeDaily, startIdx);
        }
        //国家任务 (入侵国战、宝藏国战、塔防国战)
        startIdx = RefreshTask(GameCenter.taskMng.CurCountryTaskType, startIdx);

        //镖车任务
        startIdx = RefreshTask(TaskType.Dart, startIdx);
        //搬沙任务
        startIdx = RefreshTask(TaskType.MoveSand, startIdx);
        //重新排序taskgird
        taskGird.repositionNow = true;
    }

    /// <summary>
    /// Writes every task of one type into consecutive rows from _startIndex. When the pool is too
    /// short, a new row is made through taskListSingleInstance.CreateNew. Returns the index after
    /// the last row used, which equals _startIndex when the type has no tasks.
    /// </summary>
    protected int RefreshTask(TaskType _type, int _startIndex)
    {
        Dictionary<int, TaskInfo> taskInfoTable = GameCenter.taskMng.GetTaskDic(_type);
        int taskIndex = _startIndex;

        foreach (TaskInfo info in taskInfoTable.Values)
        {
            if (taskList.Count < taskIndex + 1)
            {
                TaskListSingle singleTTS = taskListSingleInstance.CreateNew(taskGird.transform, taskIndex);
                if (singleTTS != null)
                {
                    taskList.Add(singleTTS.gameObject);
                    taskGird.AddChild(singleTTS.transform);
                }

                if (null != taskList[taskIndex])
                {
                    // Removing the handler before adding it keeps it attached exactly once to this
                    // row.
                    UIEventListener.Get(taskList[taskIndex].gameObject).onClick -= OnClickTaskBtn;
                    UIEventListener.Get(taskList[taskIndex].gameObject).onClick += OnClickTaskBtn;
                }
            }

            if (null != taskList[taskIndex])
            {
                taskList[taskIndex].gameObject.SetActive(true);
                TaskListSingle singleTask = taskList[taskIndex].GetComponent<TaskListSingle>();
                if (singleTask != null)
                {
                    singleTask.MyTaskInfo = info;
                }
                else
                {
                    Debug.LogError("找不到名为TaskListSingle的预制");
                }
            }

            ++taskIndex;
        }

        return taskIndex;
    }

    //单击任务列表中的某个任务 寻路至某处 或 提交任务回复
    protected void OnClickTaskBtn(GameObject _obj)
    {
        // Reads the task behind the clicked row and routes it by type and state; a row without a
        // TaskListSingle only logs an error.
        taskUI = _obj.GetComponent<TaskListSingle>();
        if (taskUI == null)
        {
            Debug.LogError("找不到名为tasklistsingle的组件");
            return;
        }

        // GoNormal runs before the task is checked, so it happens even when the row holds no task.
        GameCenter.curMainPlayer.GoNormal();
        TaskInfo info = taskUI.MyTaskInfo;
        if (info == null)
        {
            return;
        }

        // Types other than KillMonster and Branch path to the task and close this window.
        // KillMonster commits when finished, and otherwise paths and closes. Branch commits when
        // finished, accepts when waiting, and otherwise paths but leaves the window open.
        GameCenter.taskMng.CurfocusTask = info;
        if (info.TaskType != TaskType.KillMonster && info.TaskType != TaskType.Branch)
        {
            //非支线 副本则寻找任务寻找NPC 或执行动作
            PathFindUtility.TraceToActionWithoutWndAction(info);
            GameCenter.uIMng.ReleaseGUI(GUIType.ChapterDungen);
        }
        else if (info.TaskType == TaskType.KillMonster)
        {
            //若是副本 则执行寻找操作
            if (info.TaskState == TaskStateType.Finished)
            {
                //提交任务
                GameCenter.taskMng.C2S_ReqCommitTask(info.ID, info.Step);
            }
            else
            {
                //寻路至任务集合物体
                PathFindUtility.TraceToActionWithoutWndAction(info);
                GameCenter.uIMng.ReleaseGUI(GUIType.ChapterDungen);
            }
        }
        else if (info.TaskType == TaskType.Branch)
        {
            //若是支线 则执行提交任务操作
            if (info.TaskState == TaskStateType.Finished)
            {
                //提交任务
                GameCenter.taskMng.C2S_ReqCommitTask(info.ID, info.Step);
            }
            else if (info.TaskState == TaskStateType.Waiting)
            {
                //接取任务
                GameCenter.taskMng.C2S_ReqAcceptTask(info.ID, info.Step);
            }
            else
            {
                //寻路至任务集合物体
                PathFindUtility.TraceToActionWithoutWndAction(info);
            }
        }
    }
}
