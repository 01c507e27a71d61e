/*
 * Drives a main-screen side panel with a task tab and a team tab, plus a chapter progress card and
 * a wild-boss card that share one slot. Awake wires the click handlers and loads three row
 * templates. OnOpen resets the first-open flags and rebuilds everything, and HandEvent subscribes
 * refresh methods to manager events so the panel redraws when tasks, teammates, chapter, VIP level
 * or boss data change. Task and team rows are pooled by index: each refresh hides every row, then
 * reuses or creates one per entry. Update keeps one tab selected and periodically re-evaluates the
 * boss travel buttons.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class TaskTeamWnd : GUIBase
{
    /// <summary>
    /// The values match indices into toggles: SetCurToggle casts the index of the selected toggle
    /// to this enum, so Task is toggles[0] and Team is toggles[1].
    /// </summary>
    public enum ToggleType
    {
        Task,       // 任务
        Team,       // 队伍
    }

    /// <summary> 切换按钮 </summary>
    protected TaskTeamWnd.ToggleType   curToggleType;                       // 当前被选中的

    public UIGrid teamParent;                                               // 组队父物体
    /// <summary>
    /// Holds the pooled task rows and also the single adventure row added by RefreshAdventure.
    /// </summary>
    public UIGrid taskParent;                                               // 任务父物体
    public UIGrid adveentureParent;                                         // 奇遇父物体
    public GameObject teamBtn;                                              // 打开组队界面的按钮
    public GameObject releaseTeamBtn;                                       // 发布组队界面的按钮
    public GameObject CantReleaseTeam;                                      // 不可发布组队界面的重影
    public GameObject joinTeamBtn;                                          // 点击加入队伍按钮
    public GameObject taskBtn;                                              // 任务列表打开按钮实体
    public GameObject chapterObj;                                           // 整个章节
    public GameObject chapterBtn;                                           // 章节开始按钮实体
    public GameObject finishObj;                                            // 完成按钮
    public GameObject waitLockObj;                                          // 未完成按钮
    public UILabel nameLab;                                                 // 标题
    public UISlider slider;                                                 // 进度条
    public UILabel taskNumLab;                                              // 当前任务数/总任务数
    public UISprite sysIcon;                                                // 系统图标
    public UIToggle checkChapterBtn;                                        // 章节切换
    public UIToggle checkBossBtn;                                           // BOSS切换
    public GameObject wildBossObj;                                          // 整个BOSS栏位
    public GameObject existObj;                                             // 存在Boss
    public GameObject noExistObj;                                           // 不存在Boss
    public UILabel wildBossName;                                            // BOSS的名字
    public GameObject displayBossBtn;                                       // 点击显示BOSS
    public UISpriteEx bossIcon;                                             // 首领贴图
    public GameObject goBtn;                                                // 去首领按钮
    public GameObject transBtn;                                             // 传送到首领处
    public GameObject transCD;                                              // 传送冷却时间

    /// <summary>
    /// Replaced in Awake by the component on the loaded template, and used only as the source for
    /// CreateNew when the roster needs another row.
    /// </summary>
    public TeamMemberListSingle teamMemberInstance;                         // team instance
    protected AdventureSingleUI adventureSingleUI;                          // 奇遇单条实体
    protected AdventureSingleUI curSingleUI;                                // 当前奇遇
    /// <summary>
    /// Pooled roster rows, where row i shows the i-th teammate in the order the teammate dictionary
    /// enumerates them. Rows are never removed, only hidden and reused.
    /// </summary>
    public List<TeamMemberListSingle> teamMemberList = new List<TeamMemberListSingle>();  // team instance list
    public UIScrollView taskScrollView;
    public TaskListSingle taskListSingleInstance;                           // task instance
    /// <summary>
    /// Stores GameObjects rather than components, so RefreshTask fetches TaskListSingle from each
    /// row every time it fills one.
    /// </summary>
    public List<GameObject> taskList = new List<GameObject>();              // task instance list
    /// <summary>
    /// Update reads toggles[0] and toggles[1] directly, so this array needs at least two entries.
    /// </summary>
    public UIToggle[] toggles;

    public UIButton startPlayer;                                            // 开始玩游戏
    protected UIToggle curTogle;
    protected ItemUI  itemUI;
    protected MainPlayerInfo actorInfo;                                     // 玩家信息
    /// <summary>
    /// Cached from the player and refreshed on VipLevel updates. A value of 3 or more swaps the
    /// walk-to-boss button for the teleport button.
    /// </summary>
    protected int curVipLevel = 0;                                          // 当前VIP等级
    /// <summary>
    /// Read and cleared by RefreshChapter, while firstOpen below is read and cleared by
    /// RefreshWildBoss. OnOpen sets both to true, so the first refresh after opening always shows
    /// the chapter card.
    /// </summary>
    protected bool firstOpenChapter = true;                                 // 第一次打开章节
    protected bool firstOpen = true;                                        // 第一次打开
    /// <summary>
    /// Holds the clicked row between OnClickTaskBtn and its delayed OnClickTaskBtnDelay call.
    /// </summary>
    protected TaskListSingle taskUI;
    
    /// <summary>
    /// Blocks StartPlayAnimation while a play is running. It is set when a play starts and cleared
    /// only in OnFinishAnimation, so that method must run at the end of each play or later plays
    /// stay blocked.
    /// </summary>
    protected bool isPlayingAnimation;

    /// <summary> Initialize this instance. </summary>
    void Awake()
    {
        // Reads the main player at creation, so the player manager must already hold its info when
        // this component wakes.
        actorInfo = GameCenter.mainPlayerMng.MainPlayerInfo;
        curVipLevel = actorInfo.CurVipLevel;

        if (teamBtn != null)
        {
            UIEventListener.Get(teamBtn.gameObject).onClick = OnClickTeamOpenBtn;
        }
        if (taskBtn != null)
        {
            UIEventListener.Get(taskBtn.gameObject).onClick = OnClickTaskOpenBtn;
        }
        if (joinTeamBtn != null)
        {
            UIEventListener.Get(joinTeamBtn.gameObject).onClick = OnClickQuickTeamBtn;
        }
        if(chapterBtn != null)
        {
            UIEventListener.Get(chapterBtn).onClick = OnClickChapterBtn;
        }
        if (releaseTeamBtn != null)
        {
            UIEventListener.Get(releaseTeamBtn.gameObject).onClick = ReleaseTeamBtn;
        }
        if (checkChapterBtn != null)
            UIEventListener.Get(checkChapterBtn.gameObject).onClick = OnClickCheckChapter;

        if (checkBossBtn != null)
            UIEventListener.Get(checkBossBtn.gameObject).onClick = OnClickCheckBoss;

        if(displayBossBtn != null)
        {
            UIEventListener.Get(displayBossBtn).onClick = OnClickWildBoss;
        }
        if (goBtn != null)
        {
            UIEventListener.Get(goBtn).onClick = OnClickGo;
        }
        if (transBtn != null)
        {
            UIEventListener.Get(transBtn).onClick = OnClickTrans;
        }

        // The three row templates come from GUI resources, and each cast result is used straight
        // away, so these resources must exist when the window wakes.
        GameObject TeamGameObject = exResources.GetResource(ResourceType.GUI, "mainUI/TeamInstance") as GameObject;
        teamMemberInstance = TeamGameObject.GetComponent<TeamMemberListSingle>();
        TeamGameObject = null;

        GameObject TaskGameObject = exResources.GetResource(ResourceType.GUI, "mainUI/TaskInstance") as GameObject;
        taskListSingleInstance = TaskGameObject.GetComponent<TaskListSingle>();
        TaskGameObject = null;


        GameObject AdventureGameObject = exResources.GetResource(ResourceType.GUI, "mainUI/SearchInstance") as GameObject;
        adventureSingleUI = AdventureGameObject.GetComponent<AdventureSingleUI>();
        AdventureGameObject = null;
    }

    /// <summary>
    /// Refreshes in this order: task list, chapter card, boss card, then the start-player animation
    /// state. RefreshChapter and RefreshWildBoss each run their own first-open branch, so both
    /// settle on the chapter card. ResetPosition returns the task scroll view to its start.
    /// </summary>
    protected override void OnOpen()
    {
        base.OnOpen();
        firstOpenChapter = true;
        firstOpen = true;
        RefreshTask();
        RefreshChapter();
        RefreshWildBoss();
        RefreshPostTask();
        SetStartPlayerAnimation();
        if (taskScrollView != null)
        {
            taskScrollView.ResetPosition();
        }
    }

    /// <summary> void SetCurToggleByOther </summary>
    protected void SetCurToggleByOther()
    {
        // Handler for the newbie guide's SetTaskTeamToggle event. When the current guide step
        // targets widget 1, it selects the task tab; with no current guide step it does nothing.
        NewGuideRef guideRef = GameCenter.newbieGuideMng.CurGuide;
        if (guideRef == null)
            return;
        if((guideRef != null) && (guideRef.widgetID == 1))
        {
            if(toggles[0] != null)
                toggles[0].value = true;
        }
    }

    /// <summary>
    /// Raises the guide's SetTaskTeamToggle event instead of setting the toggle itself, so every
    /// subscriber reacts, including this window's SetCurToggleByOther while it is bound.
    /// </summary>
    protected void SetCurToggleByOtherEvent()
    {
        NewGuideRef guideRef = GameCenter.newbieGuideMng.CurGuide;
        if (guideRef == null)
            return;
        if ((guideRef != null) && (guideRef.widgetID == 1))
        {
            if (GameCenter.newbieGuideMng.SetTaskTeamToggle != null)
                GameCenter.newbieGuideMng.SetTaskTeamToggle();
        }
    }

    /// <summary> void SetCurToggle </summary>
    protected void SetCurToggle()
    {
        // Takes the index of the last toggle whose value is true, defaulting to 0. If the task tab
        // is chosen and was already current, the full task window opens. curToggleType starts as
        // Task, so the first task-tab click after creation already opens it. Example: toggles[1]
        // on gives type 1, the Team tab, with no window switch.
        int type = 0;
        for (int i = 0; i < toggles.Length; i++)
        {
            if(null != toggles[i] && toggles[i].value)
            {
                type = i;
            }
        }

        if (type == (int)curToggleType && type == 0)
            GameCenter.uIMng.SwitchToUI(GUIType.TASK_MAIN);
        curToggleType = (ToggleType)type;
    }

    /// <summary>
    /// Drops the cached player info on close; RefreshBaseDate reads it again before use.
    /// </summary>
    protected override void OnClose()
    {
        actorInfo = null;
        base.OnClose();
    }

    /// <summary>
    /// Every += in the bind branch needs a matching -= in the unbind branch, or a reopened window
    /// gets the handler twice and refreshes twice per event. OnChapterEvent runs the animation
    /// before DisplayChapter, and the treasure event runs the animation before RefreshTask.
    /// </summary>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate += RefreshBaseDate;        
            GameCenter.teamMng.onTeammateUpdateEvent += OnTeammateUpdateEvent;
            GameCenter.taskMng.OnTaskListUpdate += RefreshTask;
            GameCenter.chapterMng.OnChapterEvent += SetStartPlayerAnimationAlongGuilde;
            GameCenter.chapterMng.OnChapterEvent += DisplayChapter;
            GameCenter.taskMng.GetStarAndCountEvent += RefreshPostTask;
            GameCenter.taskMng.CampTaskChangeEvent += RefreshCampTask;
            GameCenter.taskMng.AddNewTask += SetAnimation;
            GameCenter.searchTreasureMng.UpdataSearchTreasureInfoEvent += SetAnimationAlongTreatrue;
            GameCenter.searchTreasureMng.UpdataSearchTreasureInfoEvent += RefreshTask;
            GameCenter.newbieGuideMng.SetTaskTeamToggle += SetCurToggleByOther;
            GameCenter.taskMng.CountryFightTaskChangeEvent += RefreshTask;
            GameCenter.campMng.OnGetCountryEvent += UpdataCountryFightTask; 
            GameCenter.guildMng.GuildeOperatorEvent += RefreshTask;
            GameCenter.wildBossMng.OnWildBossInfoUpdate += DisplayWildBoss;
            GameCenter.wildBossMng.OnWildBossBlackListEvent += RefreshWildBoss;
            GameCenter.mainPlayerMng.UpdateOpenFun += SysOpenFunction;
            GameCenter.taskMng.OnRefreshTaskWndGird += RefreshGird;
        }
        else
        {
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate -= RefreshBaseDate;
            GameCenter.teamMng.onTeammateUpdateEvent -= OnTeammateUpdateEvent;
            GameCenter.taskMng.OnTaskListUpdate -= RefreshTask;
            GameCenter.chapterMng.OnChapterEvent -= SetStartPlayerAnimationAlongGuilde;
            GameCenter.chapterMng.OnChapterEvent -= DisplayChapter;
            GameCenter.taskMng.GetStarAndCountEvent -= RefreshPostTask;
            GameCenter.taskMng.CampTaskChangeEvent -= RefreshCampTask;
            GameCenter.taskMng.AddNewTask -= SetAnimation;
            GameCenter.searchTreasureMng.UpdataSearchTreasureInfoEvent -= SetAnimationAlongTreatrue;
            GameCenter.newbieGuideMng.SetTaskTeamToggle -= SetCurToggleByOther;
            GameCenter.taskMng.CountryFightTaskChangeEvent -= RefreshTask;
            GameCenter.campMng.OnGetCountryEvent -= UpdataCountryFightTask; 
            GameCenter.guildMng.GuildeOperatorEvent -= RefreshTask;
            GameCenter.wildBossMng.OnWildBossInfoUpdate -= DisplayWildBoss;
            GameCenter.wildBossMng.OnWildBossBlackListEvent -= RefreshWildBoss;
            GameCenter.mainPlayerMng.UpdateOpenFun -= SysOpenFunction;
            GameCenter.searchTreasureMng.UpdataSearchTreasureInfoEvent -= RefreshTask;
            GameCenter.taskMng.OnRefreshTaskWndGird -= RefreshGird;
        }

    }

    /// <summary>
    /// Unsubscribes when the component is disabled, separately from HandEvent(false). Removing a
    /// delegate that was never added is a no-op in C#, so this is harmless after an unbind.
    /// </summary>
    private void OnDisable()
    {
        GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate -= RefreshBaseDate;
        GameCenter.teamMng.onTeammateUpdateEvent -= OnTeammateUpdateEvent;
        GameCenter.taskMng.OnTaskListUpdate -= RefreshTask;
        GameCenter.chapterMng.OnChapterEvent -= SetStartPlayerAnimationAlongGuilde;
        GameCenter.taskMng.GetStarAndCountEvent -= RefreshPostTask;
        GameCenter.taskMng.GetCampStarAndCountEvent -= RefreshCampTask;
        GameCenter.taskMng.AddNewTask -= SetAnimation;
        GameCenter.searchTreasureMng.UpdataSearchTreasureInfoEvent -= SetAnimationAlongTreatrue;
        GameCenter.newbieGuideMng.SetTaskTeamToggle -= SetCurToggleByOther;
        GameCenter.taskMng.CountryFightTaskChangeEvent -= RefreshTask;
        GameCenter.campMng.OnGetCountryEvent -= UpdataCountryFightTask; 
        GameCenter.guildMng.GuildeOperatorEvent -= RefreshTask;
        GameCenter.wildBossMng.OnWildBossInfoUpdate -= RefreshWildBoss;
        GameCenter.wildBossMng.OnWildBossBlackListEvent -= RefreshWildBoss;
        GameCenter.searchTreasureMng.UpdataSearchTreasureInfoEvent -= RefreshTask;
    }

    /// <summary>
    /// Runs when country data arrives and only asks the task manager to recompute its current
    /// country-fight information.
    /// </summary>
    protected void UpdataCountryFightTask()
    {
        GameCenter.taskMng.SetCurCountryFightInfo();
    }
    /// <summary>  OnClickTaski </summary>
    protected void OnClickTaskOpenBtn(GameObject _obj)
    {
        // SetCurToggle runs before the rebuild, so a repeated task-tab click can open the full
        // task window.
        SetCurToggle();
        RefreshTask();
    }

    /// <summary>  OnClickTeami </summary>
    protected void OnClickTeamOpenBtn(GameObject _obj)
    {
        SetCurToggle();
        RefreshTeam();
    }

    /// <summary>  OnClickJoinTeam </summary>
    protected void OnClickJoinTeamBtn(GameObject _obj)
    {
        // Bound to each roster row in RefreshTeam. It opens the teammate window unless the scene
        // is unknown or is a dungeon, arena or sky ladder; those cases show client message 119. An
        // unknown scene ID resolves to NONE and takes the refusal branch.
        int sceneID = GameCenter.mainPlayerMng.MainPlayerInfo.SceneID;
        SceneRef sceneRef = ConfigMng.Instance.GetSceneRef(sceneID);
        SceneType type = sceneRef != null ? sceneRef.sort : SceneType.NONE;
        if (sceneRef != null && type != SceneType.DUNGEONS && type != SceneType.ARENA && type != SceneType.SKYLADDER)
        {
            GameCenter.uIMng.SwitchToUI(GUIType.TEAMMATEWND);
        }
        else
        {
            GameCenter.messageMng.AddClientMsg(119);
        }
    }

    /// <summary>  OnClickQuickTeamBtn </summary>
    protected void OnClickQuickTeamBtn(GameObject _obj)
    {
        // Only dungeons are refused here, unlike the roster-row handler. The nearby-team request
        // is sent before the quick-team window is opened.
        int sceneID = GameCenter.mainPlayerMng.MainPlayerInfo.SceneID;
        SceneRef sceneRef = ConfigMng.Instance.GetSceneRef(sceneID);
        SceneType type = sceneRef != null ? sceneRef.sort : SceneType.NONE;
        if (sceneRef != null && type != SceneType.DUNGEONS)
        {
            GameCenter.teamMng.C2S_NearTeam();
            GameCenter.uIMng.SwitchToUI(GUIType.QUICKTEAM);
        }
        else
        {
            GameCenter.messageMng.AddClientMsg(119);
        }
    }

    /// <summary>  ReleaseTeamBtn </summary>
    protected void ReleaseTeamBtn(GameObject _obj)
    {
        GameCenter.uIMng.SwitchToUI(GUIType.RELEASETEAM);
    }

    /// <summary>  OnClickTaskBtni </summary>
    protected void OnClickTaskBtn(GameObject _obj)
    {
        // Invoke finds the method by its string name, so a rename must update this string. With a
        // single taskUI slot, two clicks within 0.1 seconds make both delayed calls act on the
        // last clicked row.
        taskUI = _obj.GetComponent<TaskListSingle>();
        Invoke("OnClickTaskBtnDelay", 0.1f);

    }

    /// <summary>  OnClickChapter </summary>
    protected void OnClickChapterBtn(GameObject go)
    {
        GameCenter.uIMng.SwitchToUI(GUIType.CHAPTER);
    }

    protected void OnClickWildBoss(GameObject _go)
    {
        GameCenter.uIMng.SwitchToUI(GUIType.WILDBOSS);
    }

    protected void OnClickGo(GameObject _go)
    {
        // CheckBossID is set by RefreshWildBoss, so the walk targets the boss the card currently
        // shows. The go button is then locked for one second.
        GameCenter.curMainPlayer.GoTraceWildBoss(GameCenter.wildBossMng.CheckBossID);
        ForbidContinueClick();
    }

    protected void OnClickTrans(GameObject _go)
    {
        // Teleport cooldown of 20 units of CurTime since the last request. Example: SynchroTime
        // 100 and CurTime 115 gives 15, which is refused with message 464; at CurTime 120 the
        // request is sent and SynchroTime becomes 120. Update and RefreshWildBoss use the same 20
        // threshold to swap transBtn and transCD.
        if(GameCenter.mainPlayerMng.CurTime - GameCenter.wildBossMng.SynchroTime < 20)
        {
            GameCenter.messageMng.AddClientMsg(464);
            return;
        }
        GameCenter.wildBossMng.C2S_RequestTransBossID(GameCenter.wildBossMng.CheckBossID);
        GameCenter.wildBossMng.SynchroTime = GameCenter.mainPlayerMng.CurTime;
    }

    /// <summary>
    /// 禁止连续性点击
    /// </summary>
    private void ForbidContinueClick()
    {
        // Disables the go button's collider and re-enables it through Delay after one second. If
        // the button has no collider, nothing is disabled and no re-enable is scheduled.
        BoxCollider boxCollider = goBtn.GetComponent<BoxCollider>();
        if(boxCollider != null)
        {
            boxCollider.enabled = false;
            Invoke("Delay", 1);
        }
    }

    /// <summary>
    /// Calls GoNormal on the player and makes the row's task the focused task, then picks an action
    /// by type and state. Types other than KillMonster and Branch always path-find. A finished
    /// KillMonster task is submitted, otherwise it path-finds. A finished Branch task is submitted,
    /// a Branch task in state None is accepted, and any other state path-finds.
    /// </summary>
    private void OnClickTaskBtnDelay()
    {
        if (taskUI == null)
        {
            Debug.LogError("找不到名为tasklistsingle的组件");
            return;
        }
        GameCenter.curMainPlayer.GoNormal();
        TaskInfo info = taskUI.MyTaskInfo;
        if (info == null)
            return;
        GameCenter.taskMng.CurfocusTask = info;

        if (info.TaskType != TaskType.KillMonster && info.TaskType != TaskType.Branch)
        {
            PathFindUtility.TraceToActionWithoutWndAction(info);
        }
        else if (info.TaskType == TaskType.KillMonster)
        {
            if (info.TaskState == TaskStateType.Finished)
            {
                GameCenter.taskMng.C2S_ReqCommitTask(info.ID, info.Step);              // 跳转去领取
            }
            else
            {
                PathFindUtility.TraceToActionWithoutWndAction(info);
            }
        }
        else if (info.TaskType == TaskType.Branch)
        {
            if (info.TaskState == TaskStateType.Finished)
            {
                GameCenter.taskMng.C2S_ReqCommitTask(info.ID, info.Step);					// 完成了直接获取
            }
            else if (info.TaskState == TaskStateType.None)
            {
                GameCenter.taskMng.C2S_ReqAcceptTask(info.ID, info.Step);					// 没有获取你也获取了
            }
            else
            {
                PathFindUtility.TraceToActionWithoutWndAction(info);
            }
        }
    }

    /// <summary>
    /// Named to match the Invoke string in ForbidContinueClick.
    /// </summary>
    private void Delay()
    {
        BoxCollider boxCollider = goBtn.GetComponent<BoxCollider>();
        if (boxCollider != null)
        {
            boxCollider.enabled = true;
        }
    }

    /// <summary>
    /// Same one-second lock as ForbidContinueClick, applied to the teleport button and released by
    /// TransDelay.
    /// </summary>
    private void ForbidContinueClick2()
    {
        BoxCollider boxCollider = transBtn.GetComponent<BoxCollider>();
        if(boxCollider != null)
        {
            boxCollider.enabled = false;
            Invoke("TransDelay", 1);
        }
    }

    private void TransDelay()
    {
        BoxCollider boxCollider = transBtn.GetComponent<BoxCollider>();
        if(boxCollider != null)
        {
            boxCollider.enabled = true;
        }
    }

    /// <summary> OnClickChapter </summary>
    private void OnClickCheckChapter(GameObject obj)
    {
        // Shows the chapter card in place of the boss card, then locks both tabs for half a
        // second.
        chapterObj.SetActive(true);
        wildBossObj.SetActive(false);
        ForbidCheck();
    }

    /// <summary> OnClickChapter </summary>
    private void OnClickCheckBoss(GameObject obj)
    {
        chapterObj.SetActive(false);
        wildBossObj.SetActive(true);
        ForbidCheck();
    }

    /// <summary>
    /// Disables both tab colliders and re-enables them through DelayCheck after 0.5 seconds, so
    /// rapid tab clicks cannot flip the cards mid-switch.
    /// </summary>
    private void ForbidCheck()
    {
        BoxCollider boxCollider = checkChapterBtn.GetComponent<BoxCollider>();
        if(boxCollider != null)
        {
            boxCollider.enabled = false;
        }

        BoxCollider boxCollider2 = checkBossBtn.GetComponent<BoxCollider>();
        if(boxCollider2 != null)
        {
            boxCollider2.enabled = false;
        }

        Invoke("DelayCheck", 0.5f);
    }

    private void DelayCheck()
    {
        BoxCollider boxCollider = checkChapterBtn.GetComponent<BoxCollider>();
        if (boxCollider != null)
        {
            boxCollider.enabled = true;
        }

        BoxCollider boxCollider2 = checkBossBtn.GetComponent<BoxCollider>();
        if (boxCollider2 != null)
        {
            boxCollider2.enabled = true;
        }
    }

    /// <summary>  OnTeammateUpdateEvent i </summary>
    private void OnTeammateUpdateEvent()
    {
        // Sends OnClick to the team tab object as if it were clicked, which runs the tab logic and
        // redraws the roster. RequireReceiver makes Unity log an error if no component on it
        // handles OnClick. SetAnimation then opens the panel outside combat scenes.
        teamBtn.SendMessage("OnClick", teamBtn, SendMessageOptions.RequireReceiver);
        SetAnimation(null);
    }

    /// <summary>  刷新队伍信息 </summary>
    protected void RefreshTeam()
    {
        // 先全隐藏
        for (int i = 0; i < teamMemberList.Count; i++)
        {
            if (teamMemberList[i] != null)
            {
                teamMemberList[i].gameObject.SetActive(false);
            }
        }

        // 刷新
        if (GameCenter.teamMng.isInTeam)
        {
            if (joinTeamBtn != null)
            {
                joinTeamBtn.SetActive(false);
            }

            if (releaseTeamBtn != null)
            {
                releaseTeamBtn.SetActive(false);
            }

            FDictionary teamMates = GameCenter.teamMng.TeammatesDic;
            int i = 0;

            foreach (TeamMenberInfo teamMateInfo in teamMates.Values)
            {
                // A new row is created only when the pool is shorter than the current teammate
                // index plus one; otherwise the existing row i is reused.
                if (teamMemberList.Count < i + 1)
                {
                    if (teamMemberInstance != null)
                    {
                        teamMemberList.Add(teamMemberInstance.CreateNew(teamParent.transform, i));
                    }
                    if (teamMemberList[i] != null)
                    {
                        teamParent.AddChild(teamMemberList[i].transform);
                        // Removing the handler before adding it keeps exactly one registration on
                        // the row's click listener.
                        UIEventListener.Get(teamMemberList[i].gameObject).onClick -= OnClickJoinTeamBtn;
                        UIEventListener.Get(teamMemberList[i].gameObject).onClick += OnClickJoinTeamBtn;
                    }
                }
                if (teamMemberList[i] != null)
                {
                    teamMemberList[i].gameObject.SetActive(true);
                    // 刷数据
                    teamMemberList[i].SetInfo(teamMateInfo);
                }
                i++;
            }
        }
        else
        {
            if (joinTeamBtn != null)
            {
                joinTeamBtn.SetActive(true);
            }
            if (releaseTeamBtn != null)
            {
                // Posting a team needs level 30 or more. Example: at level 29 the check fails, so
                // the release button is hidden and the CantReleaseTeam overlay is shown instead.
                if (GameCenter.curMainPlayer.Level > 29)
                {
                    releaseTeamBtn.SetActive(true);
                    CantReleaseTeam.SetActive(false);
                }
                else
                {
                    CantReleaseTeam.SetActive(true);
                    releaseTeamBtn.SetActive(false);
                }
            }
        }
        
        if (teamParent != null)
        {
            // Flags the grid to lay out its children again, covering rows that were shown, hidden
            // or added above.
            teamParent.repositionNow = true;
        }
    }

    /// <summary>
    /// Plays the panel animation only while a current adventure exists and has not ended.
    /// </summary>
    private void SetAnimationAlongTreatrue()
    {
        if(GameCenter.searchTreasureMng.curAdventureInfo != null && !GameCenter.searchTreasureMng.curAdventureInfo.isEnd)
        {
            StartPlayAnimation();
        }
    }
    /// <summary>
    /// Plays the panel animation only outside dungeons, arenas, battlefields, country war fields
    /// and sky ladders; the _info argument is not read.
    /// </summary>
    private void SetAnimation(TaskInfo _info)
    {
        SceneType sceneType = GameCenter.curGameStage.SceneType;
        if(sceneType != SceneType.DUNGEONS && sceneType != SceneType.ARENA 
            && sceneType != SceneType.BATTLEFIELD 
            && sceneType != SceneType.COUNTRYWARFIELD
            && sceneType != SceneType.SKYLADDER)
        {
            StartPlayAnimation();
        }
    }

    /// <summary> 刷新任务列表 </summary>
    protected void RefreshTask(TaskDataType dataType, TaskType type)
    {
        RefreshTask();
    }

    /// <summary>
    /// The pool index runs through every category in turn, so row order follows these call order.
    /// Example: one main task and two branch tasks fill rows 0, 1 and 2, and the camp tasks start
    /// at row 3.
    /// </summary>
    protected void RefreshTask()
    {
        // 先全隐藏
        for (int i = 0; i < taskList.Count; i++)
        {
            if (taskList[i] != null)
            {
                taskList[i].gameObject.SetActive(false);
            }
        }

        bool isJoinGuide = GameCenter.mainPlayerMng.MainPlayerInfo.IsJoinedGuild;

        //主线任务
        //支线任务
        //阵营任务
        //明日福利
        //跑商任务
        //杀戮任务
        //成长任务
        //易货任务
        //日常任务
        int index = 0;
        index = RefreshTask(TaskType.Main, index);
        index = RefreshTask(TaskType.Branch, index);
        index = RefreshTask(TaskType.CampReward, index);
        index = RefreshTask(TaskType.PostReward, index);
        index = RefreshTask(TaskType.RunCircle, index);
        index = RefreshTask(TaskType.KillMonster, index);
        index = RefreshTask(TaskType.Grow, index);
        index = RefreshTask(TaskType.Guild, index);
        index = RefreshTask(TaskType.Daily, index);
        index = RefreshTask(TaskType.Offer, index);

        //工会委托--公会
        if (isJoinGuide && GameCenter.mainPlayerMng.IsOpenFun(FunctionType.FightWorld))
        {
            // Guild daily tasks are listed only when the player is in a guild and the FightWorld
            // function is open.
            index = RefreshTask(TaskType.GuildeDaily, index);
        }

        // The task manager decides at runtime which country task type is listed here.
        index = RefreshTask(GameCenter.taskMng.CurCountryTaskType, index);
        index = RefreshTask(TaskType.Dart, index);
        index = RefreshTask(TaskType.MoveSand, index);

        // 添加奇遇
        index = RefreshAdventure(index);

        taskParent.repositionNow = true;
    }

    /// <summary>
    /// Fills pooled rows starting at _startIndex, one per task of the given type, and returns the
    /// next free index. Example: a start of 3 with two tasks fills rows 3 and 4 and returns 5. A
    /// finished task also starts the panel animation.
    /// </summary>
    protected int RefreshTask(TaskType _type, int _startIndex)
    {
        Dictionary<int, TaskInfo> infoDic = GameCenter.taskMng.GetTaskDic(_type);
        int i = _startIndex;
        foreach (TaskInfo taskInfo in infoDic.Values)
        {
            if (taskList.Count < i + 1)
            {
                // New rows get the click handler attached below, with the remove-then-add pattern
                // keeping a single registration.
                TaskListSingle ui = taskListSingleInstance.CreateNew(taskParent.transform, i);
                if (ui != null)
                {
                    taskList.Add(ui.gameObject);
                    taskParent.AddChild(ui.transform);
                }
                if (taskList[i] != null)
                {
                    UIEventListener.Get(taskList[i].gameObject).onClick -= OnClickTaskBtn;
                    UIEventListener.Get(taskList[i].gameObject).onClick += OnClickTaskBtn;
                }
            }
            if (taskList[i] != null)
            {
                taskList[i].gameObject.SetActive(true);
                TaskListSingle listSingle = taskList[i].GetComponent<TaskListSingle>();
                if (listSingle != null)
                {
                    listSingle.MyTaskInfo = taskInfo;
                    if (listSingle.MyTaskInfo.TaskState == TaskStateType.Finished)
                    {
                        SetAnimation(null);
                    }
                }
                else
                {
                    Debug.LogError("找不到名为TaskListSingle的预制");
                }
            }
            i++;
        }
        return i;
    }

    /// <summary> 显示章节 </summary>
    private void DisplayChapter()
    {
        // When the chapter is finished, it brings the chapter card forward over the boss card,
        // then runs the normal chapter refresh.
        if (GameCenter.chapterMng.IsFinish)
        {
            if(wildBossObj != null)
            {
                wildBossObj.SetActive(false);
            }
            if (chapterObj != null)
            {
                chapterObj.SetActive(true);
            }
        }
        RefreshChapter();
    }
    /// <summary> 刷新章节信息 </summary>
    protected void RefreshChapter()
    {
        // 章节领取结束，并且最后一个阶段完成
        if (GameCenter.chapterMng.IsEndChapter && GameCenter.chapterMng.HasGetChapterID == ConfigMng.Instance.GetChapterRefTableCount())
        {
            // 隐藏章节
            chapterObj.SetActive(false);
            if (checkChapterBtn != null)
                checkChapterBtn.gameObject.SetActive(false);
            if (checkBossBtn != null)
                checkBossBtn.gameObject.SetActive(false);
            // 显示世界boss按钮
            RefreshWildBoss();
            return;
        }

        if (finishObj != null)
        {
            finishObj.SetActive(GameCenter.chapterMng.IsFinish);
        }
        if (waitLockObj != null)
        {
            waitLockObj.SetActive(!GameCenter.chapterMng.IsFinish);
        }

        // The first refresh after opening forces the chapter card. Later refreshes keep whichever
        // card is active now and sync both toggles to it, so an event-driven refresh does not
        // switch the card the player picked.
        if (firstOpenChapter)
        {
            if (chapterObj != null)
                chapterObj.SetActive(true);
            if (wildBossObj != null)
                wildBossObj.SetActive(false);
            checkChapterBtn.value = true;
            checkBossBtn.Set(false);
            firstOpenChapter = false;
        }
        else
        {
            if (chapterObj.gameObject.activeSelf)
            {
                chapterObj.SetActive(true);
                wildBossObj.SetActive(false);
                checkChapterBtn.value = true;
                checkBossBtn.Set(false);
            }
            else
            {
                chapterObj.SetActive(false);
                wildBossObj.SetActive(true);
                checkBossBtn.value = true;
                checkChapterBtn.Set(false);
            }
        }

        if (nameLab != null)
        {
            nameLab.text = GameCenter.chapterMng.SysName;
        }

        // Caps the current count at the required count for both the label and the slider. Example:
        // need 10 and current 12 shows 10/10 with the slider at 1; current 4 shows 4/10 with the
        // slider at 0.4.
        int needNum = GameCenter.chapterMng.NeedTaskNum;
        int curNum = GameCenter.chapterMng.CurTaskNum;
        if (taskNumLab != null)
        {
            taskNumLab.text = ((curNum > needNum) ? needNum : curNum) + "/" + needNum;
        }
        if (slider != null)
        {
            slider.value = ((curNum > needNum) ? needNum : curNum) / (float)needNum;
        }
        if (sysIcon != null)
        {
            sysIcon.spriteName = GameCenter.chapterMng.Icon;
        }
    }

    /// <summary> 玩家基本属性更新 </summary>
    private void RefreshBaseDate(ActorBaseTag tag, int value, bool _fromAbility)
    {
        // Reloads the player info first, because OnClose sets it to null. Only VipLevel changes
        // are handled; they refresh the cached level and the boss buttons, and every other tag is
        // ignored.
        actorInfo = GameCenter.mainPlayerMng.MainPlayerInfo;
        switch (tag)
        {
            // vip等级
            case ActorBaseTag.VipLevel:
                curVipLevel = actorInfo.CurVipLevel;
                RefreshWildBoss();
                break;
        }
    }

    /// <summary> 功能开放更新 </summary>
    protected void SysOpenFunction(int ID)
    {
        // Maps the opened entry's sysId to a FunctionType. Only the Boss function opening triggers
        // a refresh of the boss card.
        SysOpenRef sysOpenRef = ConfigMng.Instance.GetSysOpenRef(ID);
        FunctionType sysType = (FunctionType)sysOpenRef.sysId;
        switch (sysType)
        {
            case FunctionType.Boss:
                RefreshWildBoss();
                break;
        }

    }

    /// <summary>
    /// Runs on boss info updates and forces the boss card over the chapter card before refreshing
    /// its contents.
    /// </summary>
    private void DisplayWildBoss()
    {
        if (wildBossObj != null)
        {
            wildBossObj.SetActive(true);
        }
        if (chapterObj != null)
        {
            chapterObj.SetActive(false);
        }
        RefreshWildBoss();
    }

    /// <summary>
    /// Keeps a tab selected: if neither tab is on, the task tab is forced on. Every 1200th frame,
    /// about every 20 seconds at 60 frames per second, the go, teleport and cooldown buttons are
    /// re-evaluated with the same rules as RefreshWildBoss, so the cooldown overlay clears without
    /// waiting for another event.
    /// </summary>
    private void Update()
    {
        if (!toggles[0].value && !toggles[1].value)
        {
            toggles[0].value = true;
        }
        if (Time.frameCount % 1200 == 0)
        {
            if (curVipLevel >= 3)
            {
                if (goBtn != null)
                {
                    goBtn.SetActive(false);
                }
                if (GameCenter.mainPlayerMng.CurTime - GameCenter.wildBossMng.SynchroTime < 20)
                {
                    if (transBtn != null)
                    {
                        transBtn.SetActive(false);
                    }

                    if (transCD != null)
                    {
                        transCD.SetActive(true);
                    }
                }
                else
                {
                    if (transBtn != null)
                    {
                        transBtn.SetActive(true);
                    }

                    if (transCD != null)
                    {
                        transCD.SetActive(false);
                    }
                }
            }
            else
            {
                if (goBtn != null)
                {
                    goBtn.SetActive(true);
                }
                if (transBtn != null)
                {
                    transBtn.SetActive(false);
                }
                if (transCD != null)
                {
                    transCD.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Three layouts. If the Boss function is not open, the boss card and both tabs are hidden and
    /// the chapter card is shown. If it is open and every chapter has been claimed, the boss card
    /// stays shown and both tabs are hidden. Otherwise both tabs are shown, and card selection
    /// follows the same first-open and keep-current rule as RefreshChapter, using firstOpen.
    /// </summary>
    protected void RefreshWildBoss()
    {
        // 开放等级
        if (GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Boss))
        {
            // 显示世界boss
            if (GameCenter.chapterMng.IsEndChapter && GameCenter.chapterMng.HasGetChapterID == ConfigMng.Instance.GetChapterRefTableCount())
            {
                if (wildBossObj != null)
                {
                    wildBossObj.SetActive(true);
                }
                if (checkChapterBtn != null)
                    checkChapterBtn.gameObject.SetActive(false);
                if (checkBossBtn != null)
                    checkBossBtn.gameObject.SetActive(false);
                // 隐藏章节
                if (chapterObj != null)
                {
                    chapterObj.SetActive(false);
                }
            }
            else
            {
                if (checkChapterBtn != null)
                    checkChapterBtn.gameObject.SetActive(true);
                if (checkBossBtn != null)
                    checkBossBtn.gameObject.SetActive(true);
                if (firstOpen)
                {
                    if (chapterObj != null)
                        chapterObj.SetActive(true);
                    if (wildBossObj != null)
                        wildBossObj.SetActive(false);
                    checkChapterBtn.value = true;
                    checkBossBtn.Set(false);
                    firstOpen = false;
                }
                else
                {
                    if (chapterObj.gameObject.activeSelf)
                    {
                        chapterObj.SetActive(true);
                        wildBossObj.SetActive(false);
                        checkChapterBtn.value = true;
                        checkBossBtn.Set(false);
                    }
                    else
                    {
                        chapterObj.SetActive(false);
                        wildBossObj.SetActive(true);
                        checkBossBtn.value = true;
                        checkChapterBtn.Set(false);
                    }
                }
            }

            // 刷新当前boss
            int id = GameCenter.wildBossMng.ShowCheckBossID();
            GameCenter.wildBossMng.CheckBossID = id;
            if (id == 0)
            {
                if (existObj != null)
                    existObj.SetActive(false);
                if (noExistObj != null)
                    noExistObj.SetActive(true);
            }
            else
            {
                if (existObj != null)
                    existObj.SetActive(true);
                if (noExistObj != null)
                    noExistObj.SetActive(false);
                if (wildBossName != null)
                {
                    BossWildRef bossWildRef = ConfigMng.Instance.GetWildBossByBossIDRef(id);
                    if (bossWildRef != null)
                    {
                        wildBossName.text = bossWildRef.name;
                    }
                }
                MonsterRef monster = ConfigMng.Instance.GetMonsterRef(id);
                if (monster != null && bossIcon != null)
                {
                    bossIcon.spriteName = monster.res;
                }
                // At VIP level 3 or more, the walk button is hidden and the teleport button or its
                // cooldown overlay is shown, using the 20-unit cooldown. Below level 3, only the
                // walk button is shown.
                if (curVipLevel >= 3)
                {
                    if (goBtn != null)
                    {
                        goBtn.SetActive(false);
                    }
                    if (GameCenter.mainPlayerMng.CurTime - GameCenter.wildBossMng.SynchroTime < 20)
                    {
                        if (transBtn != null)
                        {
                            transBtn.SetActive(false);
                        }

                        if (transCD != null)
                        {
                            transCD.SetActive(true);
                        }
                    }
                    else
                    {
                        if (transBtn != null)
                        {
                            transBtn.SetActive(true);
                        }

                        if (transCD != null)
                        {
                            transCD.SetActive(false);
                        }
                    }
                }
                else
                {
                    if (goBtn != null)
                    {
                        goBtn.SetActive(true);
                    }
                    if (transBtn != null)
                    {
                        transBtn.SetActive(false);
                    }
                    if (transCD != null)
                    {
                        transCD.SetActive(false);
                    }
                }
            }
        }
        else
        {
            // 不显示世界boss
            if (wildBossObj != null)
            {
                wildBossObj.SetActive(false);
            }

            // 隐藏章节切换btn
            if (checkChapterBtn != null)
                checkChapterBtn.gameObject.SetActive(false);
            if (checkBossBtn != null)
                checkBossBtn.gameObject.SetActive(false);

            // 显示章节
            if (chapterObj != null)
            {
                chapterObj.SetActive(true);
            }
        }
    }

    /// <summary> 奇遇指引 </summary>
    protected void ChapterGuilder()
    {
    }

    /// <summary>
    /// Keeps one adventure row, created on the first call and shown only while a current adventure
    /// exists. It is added to the grid again on each call, and the returned index equals
    /// _startIndex, so the row takes no slot in the task pool.
    /// </summary>
    protected int RefreshAdventure(int _startIndex)
    {
        int i = _startIndex;
        if (curSingleUI == null)
        {
            curSingleUI = adventureSingleUI.CreateNew(taskParent.transform, i);
        }

        if (curSingleUI != null)
        {
            curSingleUI.gameObject.SetActive(GameCenter.searchTreasureMng.curAdventureInfo != null);
            taskParent.AddChild(curSingleUI.transform);
        }

        return i;
    }

    private void RefreshPostTask()
    {
    }

    /// <summary>
    /// Any camp task change rebuilds the whole task list.
    /// </summary>
    private void RefreshCampTask()
    {
        RefreshTask();
    }

    #region Animation
    /// <summary>
    /// Repositions the grid at once, unlike the repositionNow flag used by the refresh methods.
    /// </summary>
    private void RefreshGird()
    {
        if (taskParent != null)
        {
            taskParent.Reposition();
        }
    }

    /// <summary> 设置开始游戏的播放器开关播放动画 </summary>
    protected void SetStartPlayerAnimation()
    {
        // In dungeons, arenas, battlefields, country war fields and sky ladders, it plays the
        // animation from the rotation-0 state and disables the start button's collider. Everywhere
        // else, it enables the collider.
        SceneType sceneType = GameCenter.curGameStage.SceneType;
        BoxCollider boxCollider = startPlayer.GetComponent<BoxCollider>();
        if (sceneType == SceneType.DUNGEONS || sceneType == SceneType.ARENA 
            || sceneType == SceneType.BATTLEFIELD 
            || sceneType == SceneType.COUNTRYWARFIELD
            || sceneType == SceneType.SKYLADDER)
        {
            StartPlayAnimation(true);
            if (boxCollider != null)
                boxCollider.enabled = false;
        }
        else
        {
            if (boxCollider != null)
                boxCollider.enabled = true;
        }
    }

    protected void SetStartPlayerAnimationAlongGuilde()
    {
        StartPlayAnimation();
    }

    /// <summary>
    /// Reads the tween target's local Y rotation, floored to an integer, to know which state the
    /// panel is in. A normal call plays only at 180, and a toggle call plays only at 0. Example: a
    /// Y of 179.99 floors to 179, so neither check passes and nothing plays. Both branches also
    /// require no play to be running already.
    /// </summary>
    private void StartPlayAnimation(bool _isToggle = false)
    {
        UIPlayAnimation uiPlayAnimation = startPlayer.GetComponent<UIPlayAnimation>();
        if(uiPlayAnimation != null)
        {
            if(!_isToggle)
            {
                if (Mathf.FloorToInt(startPlayer.tweenTarget.transform.localRotation.eulerAngles.y) == 180
                    && !isPlayingAnimation)
                {
                    isPlayingAnimation = true;
                    uiPlayAnimation.Play(true, false);
                }
            }
            else
            {
                if (Mathf.FloorToInt(startPlayer.tweenTarget.transform.localRotation.eulerAngles.y) == 0
                    && !isPlayingAnimation)
                {
                    isPlayingAnimation = true;
                    uiPlayAnimation.Play(true, false);
                }
            }
           
        }
    }

    /// <summary> 完成动画播放 </summary>
    public void OnFinishAnimation()
    {
        // Clears the running flag so the next StartPlayAnimation call can play, then calls
        // ChapterGuilder.
        isPlayingAnimation = false;
        ChapterGuilder();
    }
    #endregion
}
