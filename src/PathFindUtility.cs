/*
 * Builds and hands out a shared queue of route steps toward a scene position, an NPC, a fly point
 * or a wild boss, mostly chosen from a task's state and conditions. Path builders clear the static
 * taskSinglePath list and then append any fly-point hops that GetPathFlyPointList finds, followed
 * by the final target. GetPathFlyPointList finds those hops with a recursive depth-first search
 * over the fly points of each scene. Consumers drain the queue with PopTaskPath, and
 * RePushCurTaskPath can put the last popped step back at the front. Some task condition types open
 * a window instead of building a path. A TaskSinglePath may hold only a type and id until
 * TryGenTarget resolves it against the current stage.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
             
/// <summary>
/// All state is static and shared by every caller. Each method that adds to taskSinglePath clears
/// it first, so building a new route discards whatever was still queued.
/// </summary>
public static class PathFindUtility
{
    [Hotfix] public static System.Action OpenPathTipEvent;

    [Hotfix] public static int CurfocusNpc = 0;      //当前的点击得npcid
    [Hotfix] public static int CurfocusBoss = 0;       //当前点击的boss
    [Hotfix] public static int CurFocusScene = 0;

    /// <summary>
    /// Ordered queue of route steps, where index 0 is the next step to walk. It is usually made of
    /// zero or more fly-point hops followed by the final target.
    /// </summary>
    [Hotfix] public static List<TaskSinglePath> taskSinglePath = new List<TaskSinglePath>();

    /// <summary>
    /// Last step handed out by PopTaskPath. Clearing the list does not reset it, so
    /// RePushCurTaskPath can reinsert a step from an earlier route.
    /// </summary>
    [Hotfix] public static TaskSinglePath lastTaskSinglePath = null;

    /// <summary>
    /// Removes and returns the front step and remembers it in lastTaskSinglePath. On an empty list
    /// it returns null and leaves lastTaskSinglePath unchanged.
    /// </summary>
    [Hotfix]
    public static TaskSinglePath PopTaskPath()
    {
        if (taskSinglePath == null || taskSinglePath.Count == 0)
        {
            return null;
        }
        lastTaskSinglePath = taskSinglePath[0];
        taskSinglePath.RemoveAt(0);
        return lastTaskSinglePath;
    }

    /// <summary>
    /// Puts the last popped step back at the front so it can be walked again, and returns false if
    /// nothing has been popped yet. Calling it twice without a pop in between inserts the same
    /// object twice.
    /// </summary>
    [Hotfix]
    public static bool RePushCurTaskPath()
    {
        if (lastTaskSinglePath != null)
        {
            taskSinglePath.Insert(0, lastTaskSinglePath);
            return true;
        }

        return false;
    }

    [Hotfix]
    public static int RestPathCount { get { return taskSinglePath.Count; } }

    /// <summary>
    /// 寻路到其他场景
    /// </summary>
    /// <param name="_sceneID"></param>
    /// <param name="_pos"></param>
    /// <param name="_type"></param>
    /// <returns></returns>
    [Hotfix]
    public static bool BuildCurFocusTaskPath(int _sceneID, Vector3 _pos, ActionTypeAfterReach _type)
    {
        // Routes to a position in any scene and tags the last step with an action to run on
        // arrival. In the same scene the list holds one step. Otherwise the hops come first: hops
        // 5 and 7 give [FlyPoint 5, FlyPoint 7, position]. It returns false, leaving the list
        // empty, when the scene id is negative, the stage is not a PlayGameStage, or no route
        // exists.
        taskSinglePath.Clear();

        if (_sceneID < 0)
        {
            return false;
        }

        var curGameStage = GameCenter.curGameStage as PlayGameStage;

        if (curGameStage == null)
        {
            return false;
        }

        if (_sceneID == curGameStage.SceneID)
        {
            taskSinglePath.Add(new TaskSinglePath(_type, _pos));
            return true;
        }

        var flyPoints = new List<int>();
        var forbidPoints = new List<int>();
        if (GetPathFlyPointList(curGameStage.SceneID, _sceneID, ref flyPoints, ref forbidPoints))
        {
            foreach (var flyPoint in flyPoints)
            {
                taskSinglePath.Add(new TaskSinglePath(ObjectType.FlyPoint, flyPoint));
            }
            taskSinglePath.Add(new TaskSinglePath(_type, _pos));
            return true;
        }


        return false;
    }


    /// <summary>
    /// 寻路到任务所指目的地
    /// </summary>
    [Hotfix]
    public static void BuildCurFocusTaskPath(TaskInfo _taskInfo)
    {
        // Picks a destination from the task state. An untaken task goes to its giver NPC, a
        // finished one to its commit NPC, and one in progress is routed by content type. Any other
        // state or content type does nothing.
        if (_taskInfo == null)
        {
            return;
        }
        switch (_taskInfo.TaskState)
        {
            case TaskStateType.Process:
                switch (_taskInfo.ContentType)
                {
                    case TaskContentType.NPC_FUNCTION:
                        TraceToNpc(_taskInfo.ContentValue);
                        break;

                    case TaskContentType.GOTO_SCENE:
                        TraceToScene(_taskInfo.ContentValue);
                        break;

                    case TaskContentType.DO_SOMETHING:
                        // For DO_SOMETHING, the first condition whose progress is below its
                        // required number decides the destination. Only when every checked
                        // condition is met does the route lead to the commit NPC. A condition with
                        // no progress entry counts as met.
                        bool _canTrace = true;
                        for (int i = 0; i < _taskInfo.ConditionCount; i++)
                        {
                            // 任务条件是否达到要求
                            if (_taskInfo.ProgressConditionList.Count > i && _taskInfo.ProgressConditionList[i] < _taskInfo.ConditionRefList[i].number)
                            {
                                TraceToAction(_taskInfo, _taskInfo.ConditionRefList[i]);
                                _canTrace = false;
                                break;
                            }
                        }
                        if (_canTrace)
                        {
                            TraceToNpc(_taskInfo.CommitNPCID);
                        }
                        break;
                }

                break;

            case TaskStateType.UnTake:
                TraceToNpc(_taskInfo.TakeFromNPCID);
                break;

            case TaskStateType.Finished:
                TraceToNpc(_taskInfo.CommitNPCID);
                break;
        }
    }

    /// <summary>
    /// 任务寻路到对应任务目标
    /// </summary>
    /// <param name="_info"></param>
    /// <param name="_ref"></param>
    [Hotfix]
    public static void TraceToAction(TaskInfo _info, TaskConditionRef _ref)
    {
        // The queue is cleared first, so condition types with no routing branch, such as
        // FinishStoryMap, leave it empty. In the map and arena branches _ref.data is read as a
        // scene id.
        taskSinglePath.Clear();

        if (_ref == null)
            return;
        int sceneNumber = _ref.data;

        switch (_ref.sort)
        {
            // 击杀指定怪物
            case TaskConditionType.KillAnyKindMonster:
            case TaskConditionType.KillOneKindMonster:
            case TaskConditionType.KillAnyKindMonsterAnyScene:
            case TaskConditionType.KillMonsterAboutFightTask:
                // ContentValue is used as the scene id and TargetPos as the spot within it. The
                // collect and area branches below do the same.
                TraceToScene(_info.ContentValue, _info.TargetPos);
                break;
            // 完成指定副本
            case TaskConditionType.FinishAnyKindMap:
            case TaskConditionType.FinishOneKindMap:
                SceneRef sceneOfChange = null;
                // A scene id of zero or below skips the lookup, so nothing happens for it.
                if (sceneNumber > 0)
                {
                    sceneOfChange = ConfigMng.Instance.GetSceneRef(sceneNumber);
                }
                if (sceneOfChange != null)
                {
                    SceneJugement(sceneOfChange);
                }
                break;
            // 完成指定剧情地图
            case TaskConditionType.FinishStoryMap:
                break;
            // 收集指定物品
            case TaskConditionType.SubmitOneKindItem:
            case TaskConditionType.HaveOneKindItem:
                TraceToScene(_info.ContentValue, _info.TargetPos);
                break;

            case TaskConditionType.UpPlayerLevel:
                // A player-level condition routes to the task target only once the task is
                // finished. While the task is in progress the growth book window opens instead and
                // the queue stays empty.
                if (_info.TaskState == TaskStateType.Finished)
                {
                    TraceToScene(_info.ContentValue, _info.TargetPos);
                }
                else if (_info.TaskState == TaskStateType.Process)
                {
                    GameCenter.uIMng.SwitchToUI(GUIType.GROWBOOK);
                }
                break;

            // 完成竞技场竞技
            case TaskConditionType.Sports:
                SceneRef sceneRef = null;
                if (sceneNumber > 0)
                {
                    sceneRef = ConfigMng.Instance.GetSceneRef(sceneNumber);
                }
                if (sceneRef != null)
                {
                    // An arena scene opens the arena window and a dungeon scene goes through
                    // SceneJugement. Any other scene type does nothing.
                    if (sceneRef.sort == SceneType.ARENA)
                    {
                        GameCenter.uIMng.SwitchToUI(GUIType.ARENE);
                    }
                    else if (sceneRef.sort == SceneType.DUNGEONS)
                    {
                        SceneJugement(sceneRef);
                    }
                }
                break;

            // 到达指定区域
            case TaskConditionType.Map:
            case TaskConditionType.CollectSceneItem:
                TraceToScene(_info.ContentValue, _info.TargetPos);
                break;

            case TaskConditionType.WoundedSoliderSee:
            case TaskConditionType.BossCall:
                // PreviewBossID is routed to as an NPC type, so TraceToNpc replaces the cleared
                // queue with its own route.
                TraceToNpc(_info.PreviewBossID);
                break;
        }
    }


    /// <summary>
    /// 副本跳转
    /// </summary>
    /// <param name="_sceneRef"></param>
    [Hotfix]
    public static void SceneJugement(SceneRef _sceneRef)
    {
        // Builds no route. Inside a dungeon it shows one of two client messages, chosen by whether
        // the target scene id equals the player's current scene id. Outside a dungeon it resolves
        // the scene through dungeon, group and chapter config in turn and opens the dungeon window
        // on that chapter. A missing link only writes a debug log.
        int mainCitySceneId = GameCenter.mainPlayerMng.MainPlayerInfo.SceneID;
        var sceneType = GameCenter.curGameStage.SceneType;

        if (sceneType == SceneType.DUNGEONS)
        {
            if (_sceneRef.id == mainCitySceneId)
            {
                GameCenter.messageMng.AddClientMsg(134);
            }
            else
            {
                GameCenter.messageMng.AddClientMsg(132);
            }
        }
        else
        {
            var _dungeonRef = ConfigMng.Instance.GetDungeonSceneTypeRef(_sceneRef.id);
            if (_dungeonRef != null)
            {
                var _dungeonGroupRef = ConfigMng.Instance.GetDungeonGroupRefFormNormal(_dungeonRef.id);
                if (_dungeonGroupRef != null)
                {
                    // The group id is stored before the chapter lookup, so it stays set even when
                    // the chapter is missing.
                    GameCenter.dungeonMng.CurDungeonGroupID = _dungeonGroupRef.id;
                    var _dungeonChapter = ConfigMng.Instance.GetDungeonChapter(_dungeonGroupRef.id);
                    if (_dungeonChapter != null)
                    {
                        GameCenter.dungeonMng.C2S_RequestDGFreeNum(); // 获取副本剩余次数
                        GameCenter.dungeonMng.curChooseChapter = _dungeonChapter;
                        GameCenter.dungeonMng.isGoDungenFormTask = true;
                        GameCenter.uIMng.SwitchToUI(GUIType.DUNGEON);
                    }
                    else
                    {
                        Debug.Log("当前章节信息获取不到，请查副本章节配置！！！");
                    }
                }
                else
                {
                    Debug.Log("当前副本组信息获取不到，请查副本组配置！！！");
                }
            }
            else
            {
                Debug.Log("当前副本信息获取不到，请查副本配置！！！");
            }
        }
    }

    /// <summary>
    /// 任务寻路到对应任务目标 从主界面进来
    /// </summary>
    /// <param name="_info"></param>
    [Hotfix]
    public static void TraceToActionWithoutWndAction(TaskInfo _info)
    {
        // Entry from the main screen. It shares its checks and fallback with
        // TraceToAction(TaskInfo), but only releases the menu and NPC dialogue, and opens the
        // little map only when it is not already open.
        if (_info == null)
        {
            return;
        }

        // An escort task in progress calls DarkALong first. Then, while an escort is running,
        // DarkALong is called and the method stops, so no other routing happens during an escort.
        if (_info.TaskType == TaskType.Dart && _info.TaskState == TaskStateType.Process)
            GameCenter.curMainPlayer.DarkALong();

        if (GameCenter.dartMng.IsDuringDart())
        {
            GameCenter.curMainPlayer.DarkALong();
            return;
        }

        // Finished post-reward and guild-daily tasks open their own windows instead of routing.
        if (_info.TaskType == TaskType.PostReward && _info.TaskState == TaskStateType.Finished)
        {
            GameCenter.uIMng.SwitchToUI(GUIType.POSTREWARD);
            return;
        }

        if (_info.TaskType == TaskType.GuildeDaily && _info.TaskState == TaskStateType.Finished)
        {
            GameCenter.uIMng.SwitchToUI(GUIType.GUILDEDAILY);
            return;
        }

        GameCenter.uIMng.ReleaseGUI(GUIType.MENU);
        GameCenter.uIMng.ReleaseGUI(GUIType.NPCDIALOGUE);

        var _littleMap = GameCenter.uIMng.GetGui<LittleMapWnd>();
        if (_littleMap == null)
        {
            GameCenter.uIMng.SwitchToUI(GUIType.LITTLEMAP);
        }

        // Below the task's required level, the window changes above still take effect but no
        // routing is tried.
        if (GameCenter.mainPlayerMng.MainPlayerInfo.Level < _info.TaskNeedLv)
        {
            return;
        }

        // GoTraceTask is tried first. Only when it returns false for a DO_SOMETHING task are the
        // unmet conditions passed to TraceToAction(TaskConditionRef), and the loop stops at the
        // first call that returns true.
        if (!GameCenter.curMainPlayer.GoTraceTask(_info))
        {
            if (_info.ContentType == TaskContentType.DO_SOMETHING)
            {
                for (int i = 0; i < _info.ConditionCount; i++)
                {
                    if (_info.ProgressConditionList.Count > i && _info.ProgressConditionList[i] < _info.ConditionRefList[i].number)
                    {
                        if (TraceToAction(_info.ConditionRefList[i]))
                        {
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 任务寻路到对应任务目标
    /// </summary>
    /// <param name="_info"></param>
    [Hotfix]
    public static void TraceToAction(TaskInfo _info)
    {
        // Same flow as TraceToActionWithoutWndAction, except that before the level check it
        // switches to the main fight, skill, task and little-map windows and releases only the
        // menu.
        if (_info == null)
        {
            return;
        }

        if (_info.TaskType == TaskType.Dart && _info.TaskState == TaskStateType.Process)
            GameCenter.curMainPlayer.DarkALong();

        if (GameCenter.dartMng.IsDuringDart())
        {
            GameCenter.curMainPlayer.DarkALong();
            return;
        }

        if (_info.TaskType == TaskType.PostReward && _info.TaskState == TaskStateType.Finished)
        {
            GameCenter.uIMng.SwitchToUI(GUIType.POSTREWARD);
            return;
        }

        if (_info.TaskType == TaskType.GuildeDaily && _info.TaskState == TaskStateType.Finished)
        {
            GameCenter.uIMng.SwitchToUI(GUIType.GUILDEDAILY);
            return;
        }

        GameCenter.uIMng.SwitchToUI(GUIType.MAINFIGHT);
        GameCenter.uIMng.SwitchToUI(GUIType.SKILLRELEASE);
        GameCenter.uIMng.SwitchToUI(GUIType.TASK);
        GameCenter.uIMng.SwitchToUI(GUIType.LITTLEMAP);
        GameCenter.uIMng.ReleaseGUI(GUIType.MENU);

        if (GameCenter.mainPlayerMng.MainPlayerInfo.Level < _info.TaskNeedLv)
        {
            return;
        }

        if (!GameCenter.curMainPlayer.GoTraceTask(_info))
        {
            if (_info.ContentType == TaskContentType.DO_SOMETHING)
            {
                for (int i = 0; i < _info.ConditionCount; i++)
                {
                    if (_info.ProgressConditionList.Count > i && _info.ProgressConditionList[i] < _info.ConditionRefList[i].number)
                    {
                        if (TraceToAction(_info.ConditionRefList[i]))
                        {
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 任务寻路到对应任务目标
    /// </summary>
    /// <param name="_ref"></param>
    /// <returns></returns>
    [Hotfix]
    public static bool TraceToAction(TaskConditionRef _ref)
    {
        // Opens the window for a condition type rather than building a path. It does not touch
        // taskSinglePath and returns false from every branch, including types with no case.
        int sceneNumber = _ref.data;

        switch (_ref.sort)
        {
            case TaskConditionType.FinishStoryMap:
                // If the player is already in scene _ref.data the task completes directly.
                // Otherwise a client message is shown whose callback asks to fly to that scene.
                if (GameCenter.mainPlayerMng.MainPlayerInfo.SceneID == sceneNumber)
                    GameCenter.curMainPlayer.GoCompleteTask();
                else
                    GameCenter.messageMng.AddClientMsg(168, _ => { GameCenter.flyShoesMng.C2S_AskFlyToScene(_ref.data); });
                break;
            case TaskConditionType.StrenthenEquipment:
            case TaskConditionType.StrenthenNum:
            case TaskConditionType.StrenthenAllNum:
                // The second argument to IsOpenFun is 1 for strengthening and 2 for star-up. When
                // the function is not open, the same client message is shown in both cases.
                if (GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Forging, 1))
                    GameCenter.uIMng.SwitchToUI(GUIType.STRENG, SubGUIType.STRENG);
                else
                    GameCenter.messageMng.AddClientMsg(163);
                break;
            case TaskConditionType.UpStar:
            case TaskConditionType.UpStarNum:
            case TaskConditionType.UpAllStarNum:
                if (GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Forging, 2))
                    GameCenter.uIMng.SwitchToUI(GUIType.STRENG, SubGUIType.STARUP);
                else
                    GameCenter.messageMng.AddClientMsg(163);
                break;
            case TaskConditionType.ArmyEquipment:
            case TaskConditionType.SubmitOneKindItem:
                GameCenter.uIMng.SwitchToUI(GUIType.BACKPACK);
                break;
            case TaskConditionType.FrontSee:
                GameCenter.uIMng.SwitchToUI(GUIType.CAMPMAIN);
                break;
            case TaskConditionType.HeroChanganle:
                GameCenter.uIMng.SwitchToUI(GUIType.HEROKILLER);
                break;
            case TaskConditionType.WildBossContention:
                GameCenter.uIMng.SwitchToUI(GUIType.WILDBOSS);
                break;
            case TaskConditionType.SquareContention:
                GameCenter.uIMng.SwitchToUI(GUIType.COUNTRYFIGHTWND, SubGUIType.KINGSQUAREWAR);
                break;
            case TaskConditionType.FightClub:
                GameCenter.uIMng.SwitchToUI(GUIType.BOXINGCLUB);
                break;
            case TaskConditionType.HeroAddLev:
                GameCenter.uIMng.SwitchToUI(GUIType.ENTOURAGE_MAIN);
                break;
            case TaskConditionType.DemonSquare:
                GameCenter.uIMng.SwitchToUI(GUIType.BATTLEFIELD);
                break;
            case TaskConditionType.RefineWnd:
                // The trial window opens through NewTrialMainWnd with the type held by
                // trialFarmMng, not through uIMng.
                NewTrialMainWnd.OpenTrialsWndByType(GameCenter.trialFarmMng.TrialsOpenType);
                break;
            case TaskConditionType.FortressStation:
                GameCenter.uIMng.SwitchToUI(GUIType.COUNTRYFIGHTWND);
                break;
            case TaskConditionType.AreaWnd:
                GameCenter.uIMng.SwitchToUI(GUIType.ARENE);
                break;
            case TaskConditionType.GemWnd:
                GameCenter.uIMng.SwitchToUI(GUIType.STRENG, SubGUIType.INLAY);
                break;
            case TaskConditionType.AchieveWnd:
                GameCenter.uIMng.SwitchToUI(GUIType.ACHIEVEMENT);
                break;
        }
        return false;
    }

    /// <summary>
    /// 寻路到对应NPC
    /// </summary>
    /// <param name="_npcID"></param>
    [Hotfix]
    public static bool TraceToNpc(int _npcID)
    {
        // _npcID is matched against NPC types, not instance ids. CurfocusNpc is set only after the
        // negative check passes.
        taskSinglePath.Clear();

        if (_npcID < 0)
        {
            return false;
        }
        NPC target = null;
        CurfocusNpc = _npcID;
        var NPCInfoDic = GameCenter.sceneMng.NPCInfoDictionary;
        if (NPCInfoDic != null)
        {
            // Looks for the first NPC info of this type whose server instance resolves to a live
            // NPC on the current stage. Entries that do not resolve are skipped.
            foreach (NPCInfo item in NPCInfoDic.Values)
            {
                if (item.Type == _npcID)
                {
                    target = GameStageUtility.GetNPC(GameCenter.curGameStage, item.ServerInstanceID);
                    if (target != null)
                    {
                        break;
                    }
                }
            }
        }

        if (target != null)
        {
            // A live NPC gives a one-step path that holds the object itself.
            taskSinglePath.Add(new TaskSinglePath(target));
            return true;
        }

        //没有这个npc
        NPCAIRef nPCAIRef = ConfigMng.Instance.GetNPCAIRefByType(_npcID);
        // Otherwise the route goes to the NPC's config scene, then an NPC step holding only type
        // and id is appended for TryGenTarget to resolve later. Hops 5 and 7 give [FlyPoint 5,
        // FlyPoint 7, NPC]. If that scene is the current one or has no route, only the NPC step
        // remains and true is still returned.
        if (nPCAIRef != null)
        {
            TraceToScene(nPCAIRef.scene);
            taskSinglePath.Add(new TaskSinglePath(ObjectType.NPC, _npcID));
            return true;

        }
        return false;
    }

    /// <summary>
    /// 寻路到野外boss
    /// </summary>
    [Hotfix]
    public static void TraceWildBoss(int _bossID)
    {
        // Resolves the boss to a spawn distribution and routes to its scene and position.
        // CurfocusBoss is set only when both config entries exist; otherwise the queue is left as
        // it was.
        BossWildRef bossWildRef = ConfigMng.Instance.GetWildBossByBossIDRef(_bossID);
        if (bossWildRef != null)
        {
            int distributionId = bossWildRef.distributionId;
            MonsterDistributionRef monsterDistributionRef = ConfigMng.Instance.GetMonsterDistributionRef(distributionId);
            if (monsterDistributionRef != null)
            {
                CurfocusBoss = _bossID;
                TraceToScene(monsterDistributionRef.sceneId, monsterDistributionRef.position);
            }
        }
    }

    /// <summary>
    /// 寻路到常规场景
    /// </summary>
    /// <param name="_sceneID"></param>
    /// <param name="_pos"></param>
    [Hotfix]
    public static void TraceToScene(int _sceneID, Vector3 _pos)
    {
        // Works like BuildCurFocusTaskPath(int, Vector3, ...), but the final step carries no
        // arrival action and nothing is returned. When no route is found the list stays empty.
        taskSinglePath.Clear();

        if (_sceneID < 0)
        {
            return;
        }

        var curGameStage = GameCenter.curGameStage as PlayGameStage;

        if (curGameStage == null)
        {
            return;
        }

        if (_sceneID == curGameStage.SceneID)
        {
            taskSinglePath.Add(new TaskSinglePath(_pos));
            return;
        }

        var flyPoints = new List<int>();
        var forbidPoints = new List<int>();
        if (GetPathFlyPointList(curGameStage.SceneID, _sceneID, ref flyPoints, ref forbidPoints))
        {
            foreach (var flyPoint in flyPoints)
            {
                taskSinglePath.Add(new TaskSinglePath(ObjectType.FlyPoint, flyPoint));
            }
            taskSinglePath.Add(new TaskSinglePath(_pos));
        }
    }

    [Hotfix]
    public static bool TraceToScene(int _sceneID)
    {
        // CurFocusScene is recorded before any check, so it holds the requested id even when
        // routing fails.
        CurFocusScene = _sceneID;
        taskSinglePath.Clear();

        if (_sceneID < 0)
        {
            return false;
        }

        var curGameStage = GameCenter.curGameStage as PlayGameStage;

        if (curGameStage == null)
        {
            return false;
        }

        // Already in the scene, it returns false with an empty list. On success the list holds
        // only hops with no final position, and callers such as TraceToNpc append their own
        // target.
        if (_sceneID == curGameStage.SceneID)
        {
            return false;
        }

        var flyPoints = new List<int>();
        var forbidPoints = new List<int>();
        if (GetPathFlyPointList(curGameStage.SceneID, _sceneID, ref flyPoints, ref forbidPoints))
        {
            for (int i = 0; i < flyPoints.Count; i++)
            {
                taskSinglePath.Add(new TaskSinglePath(ObjectType.FlyPoint, flyPoints[i]));
            }
            return true;
        }

        return false;
    }

    /// <summary>
    /// 寻路到飞行石
    /// </summary>
    /// <param name="_id"></param>
    [Hotfix]
    public static void TraceToFlyPoint(int _id)
    {
        taskSinglePath.Clear();

        if (_id < 0)
        {
            return;
        }

        // A fly point present on the current stage becomes a one-step path, with _id used as the
        // object id.
        var target = GameCenter.curGameStage.GetObject(ObjectType.FlyPoint, (ulong)_id);

        if (target != null)
        {
            taskSinglePath.Add(new TaskSinglePath(target));
            return;
        }


        var curGameStage = GameCenter.curGameStage as PlayGameStage;
        if (curGameStage == null)
        {
            return;
        }

        // Otherwise the config gives the point's scene. The route there is built and the point
        // itself is appended as an unresolved step.
        var flyPointRef = ConfigMng.Instance.GetFlyPointRef(_id);
        if (flyPointRef == null)
        {
            return;
        }

        var flyPoints = new List<int>();
        var forbidPoints = new List<int>();
        if (GetPathFlyPointList(curGameStage.SceneID, flyPointRef.scene, ref flyPoints, ref forbidPoints))
        {
            foreach (var flyPoint in flyPoints)
            {
                taskSinglePath.Add(new TaskSinglePath(ObjectType.FlyPoint, flyPoint));
            }
            taskSinglePath.Add(new TaskSinglePath(ObjectType.FlyPoint, _id));
        }

    }

    /// <summary>
    /// 获取两地图之间最优飞行点
    /// </summary>
    [Hotfix]
    public static bool GetPathFlyPointList(int _curScene, int _targetScene, ref List<int> _flyPoints, ref List<int> _forbidPoints)
    {
        // 到达
        if (_curScene == _targetScene)
        {
            // Depth-first search over scenes linked by fly points. Reaching the target ends a
            // branch with success without adding anything, so equal start and target scenes give
            // true with an empty list.
            return true;
        }

        // 当前场景不可用
        _forbidPoints.Add(_curScene);

        // 当前场景所有飞行石
        var flyPoints = ConfigMng.Instance.GetFlyPointRefByScene(_curScene);
        // _forbidPoints holds scene ids and is shared by ref across the whole search, so a scene
        // tried in a failed branch is never tried again. A scene with no fly points or no scene
        // config fails at once.
        var _curSceneRef = ConfigMng.Instance.GetSceneRef(_curScene);
        if (flyPoints.Count == 0 || _curSceneRef == null)
        {
            return false;
        }

        // 遍历当前飞行石组
        foreach (var flyPoint in flyPoints)
        {
            // 传送门 || 回城卷轴
            if (flyPoint.sort == FlyPointSort.targetScene || flyPoint.sort == FlyPointSort.recall)
            {
                // 判断有没有权限使用
                if (ConfigMng.Instance.GetRelationType(GameCenter.curMainPlayer.Camp, flyPoint.camp, _curSceneRef.sort) != FormationState.FRIENDLY)
                {
                    // Only teleport and recall points count, and only when the player's camp is
                    // friendly with the point's camp in this scene type. All other points are
                    // skipped.
                    continue;
                }

                // 飞抵目标场景
                if (flyPoint.targetScene == _targetScene)
                {
                    // A point leading straight to the target ends the search at once, so the first
                    // such point in config order is chosen.
                    _flyPoints.Add(flyPoint.id);
                    return true;
                }

                // 跳过已搜索过的场景
                if (_forbidPoints.Contains(flyPoint.targetScene))
                {
                    continue;
                }

                // Each branch collects into its own temp list, so hops from a failed branch are
                // dropped, and on success the current point goes before the deeper hops. For
                // example, if A has point 5 to B and B has point 7 to C, a search from A to C
                // marks A, recurses into B, marks B, finds 7 and returns [5, 7]. The first route
                // found is kept, and route lengths are not compared.
                var temp = new List<int>();
                // 递归搜寻下一个飞行石
                if (GetPathFlyPointList(flyPoint.targetScene, _targetScene, ref temp, ref _forbidPoints))
                {
                    // 添加当前飞行石
                    _flyPoints.Add(flyPoint.id);
                    foreach (var item in temp)
                    {
                        _flyPoints.Add(item);
                    }
                    return true;
                }
            }

        }
        // No usable point in this scene led to the target.
        return false;
    }
}

/// <summary>
/// One route step: a position, a target object, or a type and id that TryGenTarget resolves into an
/// object later. inited tells whether the step is ready to use.
/// </summary>
public class TaskSinglePath
{
    [Hotfix] public ObjectType targetType;                                        //目标类型
    [Hotfix] public ulong targetID;                                               //目标id
    [Hotfix] public bool inited;                                                  //已初始化（target，pos）
    [Hotfix] public InteractiveObject target;                                     //目标对象
    [Hotfix] public Vector3 targetPos;                                            //目标坐标
    [Hotfix] public ActionTypeAfterReach actionTypeAfterReach = ActionTypeAfterReach.None;  //目的地或NPC附近要执行的操作

    //目的地为非NPC对象
    //传入坐标
    [Hotfix]
    public TaskSinglePath(Vector3 _targetPos)
    {
        // A position step is ready at once, and targetType keeps its default.
        targetPos = _targetPos;
        inited = true;
    }
    //传入类型和id
    [Hotfix]
    public TaskSinglePath(ObjectType _type, int _id)
    {
        // Only type and id are stored, so inited starts false until TryGenTarget finds the object.
        // The int id is cast to ulong.
        targetType = _type;
        targetID = (ulong)_id;
        inited = false;
    }

    //把目的地作为目标
    [Hotfix]
    public TaskSinglePath(InteractiveObject _taget)
    {
        // A null object logs an error and leaves the step unready with default type and id.
        inited = true;
        target = _taget;
        if (_taget == null)
        {
            Debug.LogError("传入的目标对象为空！无法寻路！");
            inited = false;
            return;
        }
        targetType = _taget.typeID;
        targetID = _taget.id;
    }

    [Hotfix]
    public TaskSinglePath(ActionTypeAfterReach _type, Vector3 _targetPos)
    {
        // Only this constructor sets an arrival action; the others keep None.
        actionTypeAfterReach = _type;
        targetPos = _targetPos;
        inited = true;
    }
    [Hotfix]
    public bool TryGenTarget()
    {
        // A non-zero position means the step needs no object and is ready.
        if (targetPos != Vector3.zero)
            return true;
        // Lookup runs only while the step is unready or has no object, so a resolved step returns
        // true again without another lookup.
        if (!inited || target == null)
        {
            if (targetType == ObjectType.NPC)
            {
                if (targetID < 0)
                {
                    return false;
                }
                NPC taget = null;
                // An NPC step stores an NPC type, so the scene's NPC info is scanned for that type
                // and the first live instance is taken, as in TraceToNpc. Other types pass the id
                // directly to GetObject.
                var NPCInfoDic = GameCenter.sceneMng.NPCInfoDictionary;
                if (NPCInfoDic != null)
                {
                    foreach (NPCInfo item in NPCInfoDic.Values)
                    {
                        if (item.Type == (long)targetID)
                        {
                            taget = GameStageUtility.GetNPC(GameCenter.curGameStage, item.ServerInstanceID);
                            if (taget != null)
                            {
                                break;
                            }
                        }
                    }
                }

                this.target = taget;
                // inited follows whether an object was found, so calling again retries a failed
                // lookup.
                inited = target != null;
            }
            else
            {
                this.target = GameCenter.curGameStage.GetObject(targetType, targetID);
                inited = target != null;
            }
        }

        return inited;
    }
}

/// <summary>
/// Arrival action stored on a step. Among the builders shown, only BuildCurFocusTaskPath(int,
/// Vector3, ...) sets anything other than None.
/// </summary>
public enum ActionTypeAfterReach
{
    None,
    ShowNpcSelectWnd,
    WildeTreature,
}
