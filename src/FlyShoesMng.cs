/*
 * Handles the teleport-item ("fly shoes") flow. A caller sets CurFlyType and a focus target, and
 * TryFly checks flying state, scene and cost; it may open a quick-buy prompt first. Fly then sends
 * the request that matches the mode, re-pushing the trace path before most requests. When the
 * server replies on message 53760, S2C_FlyShoes stops the player's current actions and restarts
 * tracing toward the same focus target. CurFlyType is the state shared between sending and
 * receiving, so the reply is read against the mode set at send time.
 */
using st.net.NetBase;
using System;
using UnityEngine;
using XLua;

public class FlyShoesMng
{
    /// <summary>
    /// Mode of the latest request; S2C_FlyShoes reads it when the reply arrives, so each C2S method
    /// sets it before sending.
    /// </summary>
    protected FlyType curFlyType;
    public Action OnCurFlyTypeUpdate;
    /// <summary>
    /// The setter raises OnCurFlyTypeUpdate only on a real change; assigning the current value
    /// again fires nothing.
    /// </summary>
    public FlyType CurFlyType
    {
        get
        {
            return curFlyType;
        }
        set
        {
            if (curFlyType != value)
            {
                curFlyType = value;
                if (OnCurFlyTypeUpdate != null)
                {
                    OnCurFlyTypeUpdate();
                }
            }
        }
    }
    protected int canUseLevel;
    public int CanUseLevel
    {
        get
        {
            return canUseLevel;
        }

        protected set
        {
            canUseLevel = value;
        }
    }

    /// <summary>
    /// True only when the player's level reaches CanUseLevel and the current mode has a target; at
    /// level 30 with CanUseLevel 40 it is false in every mode, and None, AbyssBox and Archaeology
    /// are false at any level.
    /// </summary>
    public bool CurShowShoe
    {
        get
        {
            if (GameCenter.curMainPlayer.Level < CanUseLevel)
            {
                return false;
            }
            switch (CurFlyType)
            {
                case FlyType.Task:
                    return GameCenter.taskMng.CurfocusTask != null;
                case FlyType.NPC:
                    return PathFindUtility.CurfocusNpc > 0;
                case FlyType.WildBoss:
                    return PathFindUtility.CurfocusBoss > 0;
                case FlyType.Scene:
                    return PathFindUtility.CurFocusScene > 0;
                case FlyType.Adventure:
                    return GameCenter.searchTreasureMng.curAdventureInfo != null && GameCenter.searchTreasureMng.curAdventureInfo.SceneID > 0;
                case FlyType.AbyssBox:  // 目前挖宝不走这个寻路逻辑
                    return false;
                case FlyType.Archaeology: // 目前挖宝不走这个寻路逻辑
                    return false;
            }
            return false;
        }
    }

    public bool NeedCost
    {
        get
        {
            // VIP level 2 or below pays; VIP 3 and above uses the shoes for free.
            return GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel <= 2;
        }
    }

    public int CurHasCostItemCount
    {
        get
        {
            return GameCenter.inventoryMng.GetNumberByType(13014);
        }
    }

    public bool CurHasEnoughCost
    {
        get
        {
            // Same threshold as NeedCost: VIP 3 passes even with zero items, while VIP 2 needs at
            // least one item of type 13014.
            return GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel > 2 || CurHasCostItemCount >= 1;
        }
    }

    public bool CurSceneCanFlyOut
    {
        get
        {
            // Flying out is refused only in the two scene IDs listed below; every other scene
            // allows it.
            int dCurSceneId = GameCenter.curGameStage.SceneID;
            if (dCurSceneId == 101023 || dCurSceneId == 104010)
            {
                return false;
            }
            return true;
        }
    }

    public FlyShoesMng()
    {
    }

    /// <summary>
    /// When an instance already exists, the same object is returned after UnRegist and then Init,
    /// so the handler stays registered once; a new instance is only returned here, not stored in
    /// GameCenter.
    /// </summary>
    public static FlyShoesMng CreateNew()
    {
        if (GameCenter.flyShoesMng == null)
        {
            FlyShoesMng mng = new FlyShoesMng();
            mng.Init();
            return mng;
        }
        else
        {
            GameCenter.flyShoesMng.UnRegist();
            GameCenter.flyShoesMng.Init();
            return GameCenter.flyShoesMng;
        }
    }

    protected void Init()
    {
        // If parameter 926 is missing, CanUseLevel keeps its old value, which is 0 on a fresh
        // instance, so there is no level gate.
        ParaConfigRef paraRef = ConfigMng.Instance.GetParaRef(926);
        if (paraRef != null)
        {
            CanUseLevel = (int)paraRef.val;
        }
        MsgHander.Regist(53760, S2C_FlyShoes);
    }

    protected void UnRegist()
    {
        MsgHander.UnRegist(53760, S2C_FlyShoes);
    }

    /// <summary>
    /// Clears commands, movement and ability so tracing restarts from the arrival point; None and
    /// Scene do nothing more, and a missing target only logs an error.
    /// </summary>
    protected void S2C_FlyShoes(Pt info)
    {
        GameCenter.curMainPlayer.CancelCommands();
        GameCenter.curMainPlayer.StopMovingTo();
        GameCenter.curMainPlayer.CancelAbility(false);
        switch (CurFlyType)
        {
            case FlyType.None:
                break;
            case FlyType.Task:
                if (GameCenter.taskMng.CurfocusTask != null)
                {
                    GameCenter.curMainPlayer.GoTraceTask(GameCenter.taskMng.CurfocusTask);
                }
                else
                {
                    Debug.LogError("当前目标任务为空，无法进行任务传送");
                }
                break;
            case FlyType.NPC:
                if (PathFindUtility.CurfocusNpc > 0)
                {
                    GameCenter.curMainPlayer.GoTraceNPC(PathFindUtility.CurfocusNpc);
                }
                else
                {
                    Debug.LogError("当前目标npc为空，无法进行npc传送");
                }
                break;
            case FlyType.WildBoss:
                if (PathFindUtility.CurfocusBoss > 0)
                {
                    GameCenter.curMainPlayer.GoTraceWildBoss(PathFindUtility.CurfocusBoss);
                }
                else
                {
                    Debug.LogError("当前野外boss目标为空，无法进行野外boss传送");
                }
                break;
            case FlyType.Scene:
                break;
            case FlyType.Adventure:
                if (GameCenter.searchTreasureMng.curAdventureInfo != null && GameCenter.searchTreasureMng.curAdventureInfo.SceneID > 0)
                {
                    GameCenter.curMainPlayer.TraceToScenePos(
                        GameCenter.searchTreasureMng.curAdventureInfo.SceneID,
                        GameCenter.searchTreasureMng.curAdventureInfo.MapPoint, 
                        ActionTypeAfterReach.WildeTreature);
                }
                else
                {
                    Debug.LogError("当前寻宝目标为空，无法进行寻宝传送");
                }
                break;
        }
    }

    public void C2S_AskFlyToScene(int _sceneID)
    {
        // Mode is set before the send so the reply is handled as a scene fly.
        this.CurFlyType = FlyType.Scene;
        pt_scene_fly_scene_d134 pt = new pt_scene_fly_scene_d134();
        pt.fly_scene_id = _sceneID;
        NetMsgMng.SendMsg(pt);
    }

    public void C2S_AskMaicShoesFly(int taskId, int taskStep)
    {
        this.CurFlyType = FlyType.Task;
        pt_action_two_int_d012 pt = new pt_action_two_int_d012();
        // Task ID and step travel as the two ulong fields of a generic two-int action packet.
        pt.action = 1310;
        pt.data_One = (ulong)taskId;
        pt.data_Two = (ulong)taskStep;
        NetMsgMng.SendMsg(pt);
    }

    public void C2S_AskMaicShoesFlyToNpc(int _npc)
    {
        this.CurFlyType = FlyType.NPC;
        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.action = 1313; //敏捷之靴前往npc 1313
        pt.data = (ulong)_npc;
        NetMsgMng.SendMsg(pt);
    }

    public void C2S_RequestFlyShoesBossID(int _id)
    {
        this.CurFlyType = FlyType.WildBoss;
        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.action = 1319; //敏捷之靴前往boss 1319
        pt.data = (ulong)_id;
        // Only the boss request carries a fresh serial ID in seq.
        pt.seq = NetMsgMng.CreateNewSerializeID();
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Leaves CurFlyType unchanged; Fly calls it in Adventure mode, where the mode is already set.
    /// </summary>
    public void C2S_SearchTreasureFly()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = 1083;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Checks run in this order: already flying (log only), scene allowed (client message 455),
    /// then cost. When items are short, Fly runs as the quick-buy callback instead of directly.
    /// </summary>
    public void TryFly()
    {
        if(GameCenter.mainPlayerMng.IsFlying)
        {
            UnityEngine.Debug.LogError("正在飞其他场景，飞鞋不能用！！！客户端手动添加log提示 by王小明");
        }
        else
        {
            // Goes through GameCenter.flyShoesMng rather than this instance, so both must be the
            // same object for the checks to match.
            if(GameCenter.flyShoesMng.CheckCanFlyOut())
            {
                if (GameCenter.flyShoesMng.CurHasEnoughCost)
                {
                    Fly();
                }
                else
                {
                    GameCenter.messageMng.OpenQuickBuyUI(new EquipmentInfo(13014, 1, EquipmentBelongTo.PREVIEW),
                        () =>
                        {
                            Fly();
                        });
                }
            }
        }
    }

    /// <summary>
    /// Picks the request from CurFlyType; when a mode has no focus target, nothing is sent and
    /// nothing is logged.
    /// </summary>
    protected void Fly()
    {
        switch (CurFlyType)
        {
            case FlyType.Task:
                {
                    TaskInfo tmpTask = GameCenter.taskMng.CurfocusTask;
                    if (tmpTask != null)
                    {
                        RePushTracePath();
                        this.C2S_AskMaicShoesFly(tmpTask.ID, tmpTask.Step);
                    }
                }
                break;
            case FlyType.NPC:
                if (PathFindUtility.CurfocusNpc > 0)
                {
                    RePushTracePath();
                    this.C2S_AskMaicShoesFlyToNpc(PathFindUtility.CurfocusNpc);
                }
                break;
            case FlyType.WildBoss:
                if (PathFindUtility.CurfocusBoss > 0)
                {
                    RePushTracePath();
                    this.C2S_RequestFlyShoesBossID(PathFindUtility.CurfocusBoss);
                }
                break;
            case FlyType.Scene:
                if (PathFindUtility.CurFocusScene > 0)
                {
                    // The scene request is handed to dartMng.JugeActionIsLegal as a callback; when
                    // that call returns false, the same packet is sent straight away below.
                    var b = GameCenter.dartMng.JugeActionIsLegal(
                        delegate ()
                        {
                            pt_action_int_d003 pt = new pt_action_int_d003();
                            pt.action = 8024;
                            pt.data = (ulong)PathFindUtility.CurFocusScene;
                            NetMsgMng.SendMsg(pt);
                        });
                    if (!b)
                    {
                        pt_action_int_d003 pt = new pt_action_int_d003();
                        pt.action = 8024;
                        pt.data = (ulong)PathFindUtility.CurFocusScene;
                        NetMsgMng.SendMsg(pt);
                    }
                }
                break;
            case FlyType.Adventure:
                this.RePushTracePath();
                this.C2S_SearchTreasureFly();
                break;
        }
    }

    /// <summary>
    /// Stops the player's current actions, then re-pushes the current task path and resumes the
    /// normal state, but only when no path steps remain; an unfinished path is left in place.
    /// </summary>
    public void RePushTracePath()
    {
        MainPlayer tmpPlayer = GameCenter.curMainPlayer;
        tmpPlayer.CancelCommands();
        tmpPlayer.StopMovingTo();
        tmpPlayer.CancelAbility(false);
        if (PathFindUtility.RestPathCount == 0)
        {
            // A failed re-push leaves the player stopped and only logs an error.
            if (PathFindUtility.RePushCurTaskPath())
            {
                tmpPlayer.GoNormal();
            }
            else
            {
                UnityEngine.Debug.LogError("同场景飞鞋，重新压入当前寻路路径失败！");
            }
        }
    }

    /// <summary>
    /// Shows client message 455 and returns false in a blocked scene, so callers need not report
    /// the refusal themselves.
    /// </summary>
    public bool CheckCanFlyOut()
    {
        if (!this.CurSceneCanFlyOut)
        {
            GameCenter.messageMng.AddClientMsg(455);
            return false;
        }
        return true;
    }
}
