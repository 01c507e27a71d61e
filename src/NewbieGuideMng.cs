/*
 * Keeps the beginner-guide entries loaded from config, keyed by guide id, along with a registry of
 * UI objects keyed by instance id, and decides which guide to show. Init subscribes to main-task
 * updates, new tasks, player base-stat changes and MainPlayerMng.OnCreateNew. When the main task
 * changes or the level changes, UpdateNewFun picks a matching guide that has not run yet. Setting
 * CurGuildInstanceID records the id and raises DoGuide, and DoGuide is raised again when widgets
 * register. InitGuide rebuilds the guide table and may report guide progress to the server.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class NewbieGuideMng
{
    public Action  SkipGuideEvent;
    public Action  UpdateGuide;

    /// <summary>
    /// Filled only by InitGuide. Init clears it, so the table stays empty until OnCreateNew fires.
    /// </summary>
    private Dictionary<int, NewGuideRef> newbieGuideDic = new Dictionary<int, NewGuideRef>(); // 当前可执行新手引导

    /// <summary>
    /// Every value assigned through CurGuildInstanceID is appended here, duplicates included.
    /// UpdateNewFun skips any guide whose id is listed.
    /// </summary>
    private List<int> haveDoneGuide = new List<int>(); // 已经做过的引导

    /// <summary>
    /// Keyed by UIInstanceCtrl.instanceID. The first object registered under an id is kept and
    /// later ones are ignored.
    /// </summary>
    private Dictionary<int, UIInstanceCtrl> newGuideWidget = new Dictionary<int, UIInstanceCtrl>(); // 当前UI中所有新手引导需要的物体

    public  Action<int>         DoGuide;                // 引导事件
    public  Action              OpenLittleMap;          // 打开小地图
    public  Action              SetTaskTeamToggle;      // 设置任务队伍页签

    /// <summary>
    /// 0 means no guide is active. DoGuide is only re-raised from AddWidget(s) when this is
    /// non-zero.
    /// </summary>
    int curGuildInstanceID = 0; // 当前出现的新手引导

    int curStep;    // 当前步骤顺序

    protected bool canOpenWelcomeWnd;                  // 是否可以打开欢迎界面
    protected bool canOpenLoginAdvertWnd = true;       // 是否可以打开登录广告界面

    /// <summary>
    /// On reuse, handlers are detached before Init attaches them again, so each event gets one
    /// subscription and no duplicates.
    /// </summary>
    public static NewbieGuideMng CreateNew(MainPlayerMng mng)
    {
        if (GameCenter.newbieGuideMng == null)
        {
            NewbieGuideMng _newbieMng = new NewbieGuideMng();
            _newbieMng.Init(mng);
            return _newbieMng;
        }
        else
        {
            GameCenter.newbieGuideMng.UnRegist(mng);
            GameCenter.newbieGuideMng.Init(mng);
            return GameCenter.newbieGuideMng;
        }
    }

    /// <summary>
    /// Guide data and done-history are wiped here, but InitGuide refills the guide table only when
    /// MainPlayerMng.OnCreateNew is raised.
    /// </summary>
    void Init(MainPlayerMng mng)
    {
        newbieGuideDic.Clear();
        haveDoneGuide.Clear();

        CanOpenLoginAdvertWnd = true;
        GameCenter.taskMng.updateSingleTask += TaskNewbieGuide;
        GameCenter.taskMng.AddNewTask +=  TaskNewbieGuide;
        mng.MainPlayerInfo.OnBaseUpdate += LvNewbieGuide;
        MainPlayerMng.OnCreateNew += InitGuide;
    }

    void UnRegist(MainPlayerMng mng)
    {
        GameCenter.taskMng.updateSingleTask -=  TaskNewbieGuide;
        GameCenter.taskMng.AddNewTask -=  TaskNewbieGuide;
        mng.MainPlayerInfo.OnBaseUpdate -= LvNewbieGuide;
        MainPlayerMng.OnCreateNew -= InitGuide;
        CanOpenLoginAdvertWnd = true;
    }

    public void SkipGuideOperator()
    {
        if (SkipGuideEvent != null)
        {
            SkipGuideEvent();
        }
    }

    public Dictionary<int, NewGuideRef> NewbieGuideDic
    {
        get
        {
            return newbieGuideDic;
        }
    }

    public Dictionary<int, UIInstanceCtrl> NewGuideWidget
    {
        get
        {
            return newGuideWidget;
        }
    }

    /// <summary>
    /// DoGuide is raised once per element whenever a guide is active, even for widgets already
    /// registered. Three widgets cause three DoGuide calls.
    /// </summary>
    public void AddWidgets(UIInstanceCtrl[] widgets)
    {
        for (int i = 0; i < widgets.Length; i++)
        {
            if (!newGuideWidget.ContainsKey(widgets[i].instanceID))
            {
                newGuideWidget[widgets[i].instanceID] = widgets[i];
            }
            if (DoGuide != null && curGuildInstanceID != 0)
            {
                DoGuide(curGuildInstanceID);
            }
        }
    }

    public void AddWidgets(List<UIInstanceCtrl> widgets)
    {
        for (int i = 0; i < widgets.Count; i++)
        {
            if (!newGuideWidget.ContainsKey(widgets[i].instanceID))
            {
                newGuideWidget[widgets[i].instanceID] = widgets[i];
            }
            if (DoGuide != null && curGuildInstanceID != 0)
            {
                DoGuide(curGuildInstanceID);
            }
        }
    }

    /// <summary>
    /// Unlike the batch versions, this raises DoGuide only when the added widget is the current
    /// guide's target widget.
    /// </summary>
    public void AddWidget(UIInstanceCtrl widget)
    {
        if (!newGuideWidget.ContainsKey(widget.instanceID))
        {
            newGuideWidget[widget.instanceID] = widget;
        }
        if (DoGuide != null && curGuildInstanceID != 0 && CurGuide != null && CurGuide.widgetID == widget.instanceID)
        {
            DoGuide(curGuildInstanceID);
        }
    }

    public void DeleteWidgets(UIInstanceCtrl[] widgets)
    {
        for (int i = 0; i < widgets.Length; i++)
        {
            if (newGuideWidget.ContainsKey(widgets[i].instanceID))
            {
                newGuideWidget.Remove(widgets[i].instanceID);
            }
        }
    }

    public void DeleteWidgets(List<UIInstanceCtrl> widgets)
    {
        for (int i = 0; i < widgets.Count; i++)
        {
            if (newGuideWidget.ContainsKey(widgets[i].instanceID))
            {
                newGuideWidget.Remove(widgets[i].instanceID);
            }
        }
    }

    public void DeleteWidget(UIInstanceCtrl widget)
    {
        if (newGuideWidget.ContainsKey(widget.instanceID))
        {
            newGuideWidget.Remove(widget.instanceID);
        }
    }

    /// <summary>
    /// Returns the world position, or Vector3.zero when the id is not registered.
    /// </summary>
    public Vector3 GetPosByWidgetID(int ID)
    {
        if (newGuideWidget.ContainsKey(ID))
        {
            return newGuideWidget[ID].gameObject.transform.position;
        }

        return  Vector3.zero;
    }

    /// <summary>
    /// Returns the collider's local centre, or Vector3.zero when the widget or collider is missing.
    /// </summary>
    public Vector3 GetBoxColliderByWidgetID(int ID)
    {
        if (newGuideWidget.ContainsKey(ID))
        {
            BoxCollider box = newGuideWidget[ID].GetComponent<BoxCollider>();
            if (box != null)
            {
                return box.center;
            }
        }

        return  Vector3.zero;
    }

    /// <summary>
    /// Tries the BoxCollider size first, then UIWidget.localSize with z set to 0, then falls back
    /// to 100x100 with z set to 0.
    /// </summary>
    public Vector3 GetSizeByWidgetID(int ID)
    {
        if (newGuideWidget.ContainsKey(ID))
        {
            BoxCollider box = newGuideWidget[ID].GetComponent<BoxCollider>();
            if (box != null)
            {
                return box.size;
            }
            UIWidget widget = newGuideWidget[ID].GetComponent<UIWidget>();
            if (widget != null)
            {
                return widget.localSize;
            }
        }
        return  new Vector3(100,100);
    }

    /// <summary>
    /// Simulates a user tap: it switches a toggle on, calls onClick, then sends press-down followed
    /// by press-up.
    /// </summary>
    public void OnClickWidget(int ID)
    {
        if (newGuideWidget.ContainsKey(ID) && newGuideWidget[ID].gameObject != null)
        {
            UIToggle toggle = newGuideWidget[ID].GetComponent<UIToggle>();
            if (toggle != null)
            {
                toggle.value = true;
            }
            if (UIEventListener.Get(newGuideWidget[ID].gameObject).onClick != null)
            {
                UIEventListener.Get(newGuideWidget[ID].gameObject).onClick(newGuideWidget[ID].gameObject);
            }
            // The key is checked again because the onClick handler can unregister this widget.
            if (newGuideWidget.ContainsKey(ID) && UIEventListener.Get(newGuideWidget[ID].gameObject).onPress != null)
            {
                Debug.Log("触发点击事件:" + newGuideWidget[ID].gameObject);
                UIEventListener.Get(newGuideWidget[ID].gameObject).onPress(newGuideWidget[ID].gameObject,true);
                UIEventListener.Get(newGuideWidget[ID].gameObject).onPress(newGuideWidget[ID].gameObject,false);
            }
        }
    }
    
    // 当前新手引导是否正在进行
    public bool IsInGuide
    {
        get
        {
            // Only guides with islock == 1 count as in progress. A non-locking guide with a valid
            // id returns false.
            return curGuildInstanceID != 0 && CurGuide != null && CurGuide.islock == 1;
        }
    }

    /// <summary>
    /// 触发的引导ID
    /// </summary>
    public int CurGuildInstanceID
    {
        get
        {
            return curGuildInstanceID;
        }

        // The id is recorded as done the moment it is assigned, before DoGuide runs. Assigning 0
        // also adds 0 to the history.
        set
        {
            curGuildInstanceID = value;
            haveDoneGuide.Add(CurGuildInstanceID);
            if (DoGuide != null)
            {
                DoGuide(curGuildInstanceID);
            }
        }
    }

    /// <summary>
    /// 返回当前引导数据
    /// </summary>
    public NewGuideRef CurGuide
    {
        get
        {
            // Returns null when no guide is active (id 0) or the id is not in the loaded table.
            if (newbieGuideDic.ContainsKey(curGuildInstanceID))
            {
                return newbieGuideDic[curGuildInstanceID];
            }
            return null;
        }
    }

    public int CurStep
    {
        get
        {
            return curStep;
        }
    }

    /// <summary>
    /// 可以打开欢迎界面
    /// </summary>
    public bool CanOpenWelcomeWnd 
    {
        get
        {
            return canOpenWelcomeWnd;
        }
        set
        {
            canOpenWelcomeWnd = value;
        }
    }

    /// <summary>
    /// 可以打开登录广告界面
    /// </summary>
    public bool CanOpenLoginAdvertWnd 
    {
        get
        {
            return canOpenLoginAdvertWnd;
        }
        set
        {
            canOpenLoginAdvertWnd = value;
        }
    }

    public Action<string> OnLoginAdvertEvent;                // 是否弹出登录广告界面

    /// <summary>
    /// Only level changes trigger a guide check. Other base stats are ignored.
    /// </summary>
    void LvNewbieGuide(ActorBaseTag _tag, int _value, bool _bool)
    {
        if (_tag == ActorBaseTag.Level)
        {
            UpdateNewFun();
        }
    }

    /// <summary>
    /// Only main-type tasks trigger a guide check.
    /// </summary>
    void TaskNewbieGuide(TaskInfo _info)
    {
        if (_info.TaskType == TaskType.Main)
        {
            UpdateNewFun();
        }
    }

    public void UpdateNewFun()
    {
        // The main task info is compared against every guide's taskID and taskStep below.
        TaskInfo info = GameCenter.taskMng.GetMailTaskInfo();
        foreach (NewGuideRef newGuide in newbieGuideDic.Values)
        {
            //如果该教学没有做过、做的步数等于该步骤数、该等级小于等于玩家本身的等级
            if (!haveDoneGuide.Contains(newGuide.id) && newGuide.taskID == info.Step && 
                newGuide.taskStep == (int)info.TaskState && newGuide.level <= GameCenter.mainPlayerMng.MainPlayerInfo.Level)
            {
                // Example: a guide with taskID 5, taskStep 1 and level 10 starts when the main
                // task's Step is 5, its state casts to 1, and the player is level 10 or higher. If
                // several match, each assignment raises DoGuide, and the last one visited stays
                // current.
                CurGuildInstanceID = newGuide.id;
            }
        }
    }
    /// <summary>
    /// 开启新手引导
    /// </summary>
    void InitGuide()
    {
        // Entries that share an id overwrite earlier ones, so the last one in the list wins.
        List<NewGuideRef> list = ConfigMng.Instance.NewGuideList();
        newbieGuideDic.Clear();
        for (int i = 0; i < list.Count; i++)
        {
            newbieGuideDic[list[i].id] = list[i];
        }

        if (GameCenter.mainPlayerMng != null)
        {
            int guideStep = GameCenter.mainPlayerMng.MainPlayerInfo.GuideStep;
            // Only the parity of GuideStep matters. Even values (0, 2, …) run the initial guide
            // and report progress. Odd values do nothing.
            guideStep = guideStep % 2;
            if (guideStep == 0)
            {
                InitDoGuide();
                DoneInitGuide();
            }
        }
    }
    public  void InitDoGuide()
    {
        // The welcome window is allowed whenever this runs, whether or not guide 1 is started.
        CanOpenWelcomeWnd = true;
        //退出游戏后，重新进入场景，当引导步骤不为0，说明该场景引导还没有完成（例如进入副本，没有出现跳过界面就退出游戏）
        if (GameCenter.mainPlayerMng.MainPlayerInfo.GuideStep != 0)
        {
            // With GuideStep 2, guide 1 starts here. With GuideStep 0, no guide is forced.
            CurGuildInstanceID = 1;
        }
    }

    public  void DoneInitGuide()
    {
        pt_action_int_d003 msg = new pt_action_int_d003();
        msg.action = 2009;// 客户端告诉服务器完成了新手引导动作
        int guideStep = GameCenter.mainPlayerMng.MainPlayerInfo.GuideStep;
        // The reported value is always one more than the stored step, so GuideStep 2 sends 3. With
        // the parity check, an even step becomes odd after the server applies it.
        msg.data = (ulong)(guideStep + 1);
        NetMsgMng.SendMsg(msg);
    }
}
