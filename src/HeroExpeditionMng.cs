/*
 * Keeps the client's copy of hero expedition state: offered tasks, tasks under way, rentable
 * commanders, the player's own rented commander and the latest reward. Init binds five message ids
 * on MsgHander to the S2C handlers. Each handler casts the incoming Pt to its packet type, ignores
 * it if the cast fails, stores the data and then raises its Action event, so listeners should read
 * the getters from inside that event. The C2S methods only build packets and pass them to
 * NetMsgMng.SendMsg, so results come back through the handlers and never as return values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using st.net.NetBase;

public class HeroExpeditionMng
{

    // 任务列表
    protected FDictionary heroTaskDic = new FDictionary();
    // 正在出征的任务列表
    protected FDictionary heroDoingTaskDic = new FDictionary();
    // 完成出征任务后增加的总经验
    protected int enAddExp;                           
    // 额外道具
    protected int extraRewardItem;                 
    // 完成任务获得的道具
    protected List<item_list> finishRewardList = new List<item_list>();
    // 完成任务的英雄列表
    protected List<id_list> finishTaskEnIDList = new List<id_list>();

    #region public properties

    public FDictionary HeroTaskDic
    {
        get { return heroTaskDic; }
    }

    public FDictionary HeroDoingTaskDic
    {
        get { return heroDoingTaskDic; }
    }

    // 完成出征任务后增加的总经验
    public int EnAddExp
    {
        get { return enAddExp; }
    }

    // 额外获得的道具
    public int ExtraRewardItem
    {
        get { return extraRewardItem; }
    }

    // 完成任务获得的道具
    public List<item_list> FinishRewardList
    {
        get { return finishRewardList; }
    }

    // 完成任务的英雄
    public List<id_list> FinishTaskEnIDList
    {
        get { return finishTaskEnIDList; }
    }

    #endregion

    #region public delegate events

    // 出征中指挥官状态
    public System.Action OnGetHeroTaskEvent;                // 英雄任务 （可选任务）
    public System.Action OnGetDoingTaskEvent;               // 英雄正在出征的任务
    public System.Action OnGetRentListEvent;                // 租借指挥官 - 列表
    public System.Action OnGetMyRentHeroEvent;              // 租借自己的指挥官
    public System.Action OnGetTaskRewardEvent;              // 英雄出征奖励

    #endregion


    #region public method

    // 创建并初始化
    public static HeroExpeditionMng CreateNew(MainPlayerMng _main)
    {
        if (_main == null)
            Debug.LogError("MainPlayerMng 为空");

        if (_main.heroExpeditionMng == null)
        {
            // 首次创建并注册
            HeroExpeditionMng _mng = new HeroExpeditionMng();
            _mng.Init();
            return _mng;
        }
        else
        {
            // 重复创建
            _main.heroExpeditionMng.UnRegist();
            _main.heroExpeditionMng.Init();
            return _main.heroExpeditionMng;
        }
    }

    #endregion


    #region protected method
    
    // 注册协议
    protected void Init()
    {
        MsgHander.Regist(53837, new Action<Pt>(S2C_GetMyRentHero));
        MsgHander.Regist(53838, new Action<Pt>(S2C_GetHeroDoingTask));
        MsgHander.Regist(53839, new Action<Pt>(S2C_GetHeroTask));
        MsgHander.Regist(53840, new Action<Pt>(S2C_GetRentHeroList));
        MsgHander.Regist(53846, new Action<Pt>(S2C_GetRewardInfo));
    }

    // 注销协议
    protected void UnRegist()
    {
        MsgHander.UnRegist(53837, new Action<Pt>(S2C_GetMyRentHero));
        MsgHander.UnRegist(53838, new Action<Pt>(S2C_GetHeroDoingTask));
        MsgHander.UnRegist(53839, new Action<Pt>(S2C_GetHeroTask));
        MsgHander.UnRegist(53840, new Action<Pt>(S2C_GetRentHeroList));
        MsgHander.UnRegist(53846, new Action<Pt>(S2C_GetRewardInfo));
    }

    #endregion

    #region S2C
    /// <summary>
    /// Because the dictionary is cleared first, the update branch runs only when one packet repeats
    /// an id. For ids [5, 7, 5], the result has two entries, and entry 5 is built from the first
    /// element and then updated with the third.
    /// </summary>
    protected void S2C_GetHeroTask(Pt _pt)
    {
        pt_exped_task_d24f pt = _pt as pt_exped_task_d24f;
        if (pt != null)
        {
            heroTaskDic.Clear();

            HeroExpeditionInfo temHero = null;
            // 剩余可接受任务数
            leftTaskCount = (int)pt.count;
            // 刷新次数
            refreshTimes = (int)pt.reflush_times;

            // The counters above are stored before this loop, so they are current by the time the
            // event fires.
            for (int i = 0; i < pt.datas.Count; i++)
            {
                if (!heroTaskDic.ContainsKey(pt.datas[i].id))  // 不包含，添加到列表中
                {
                    HeroExpeditionData temData = new HeroExpeditionData(pt.datas[i]);
                    temHero = new HeroExpeditionInfo(temData);
                    heroTaskDic.Add(pt.datas[i].id, temHero);
                }
                else  // 包含 - 更新数据
                {
                    temHero = heroTaskDic[pt.datas[i].id] as HeroExpeditionInfo;
                    temHero.UpdateTask(pt.datas[i]);
                }
            }

            if (OnGetHeroTaskEvent != null)
            {
                OnGetHeroTaskEvent();
            }

            // 更新功能提示
            GameCenter.mainPlayerMng.UpdateFunProcess(FunctionTipTag.HeroExpedition, 10 - leftTaskCount, 10);
        }
    }

    /// <summary>
    /// Same clear-then-fill pattern as the offered task list, but repeated ids go through
    /// UpdateDoingTask instead of UpdateTask.
    /// </summary>
    protected void S2C_GetHeroDoingTask(Pt _pt)
    {
        pt_doing_exped_task_d24e pt = _pt as pt_doing_exped_task_d24e;
        if (pt != null)
        {
            heroDoingTaskDic.Clear();

            HeroExpeditionInfo temHero = null;
            for (int i = 0; i < pt.datas.Count; i++)
            {
                if (!heroDoingTaskDic.ContainsKey(pt.datas[i].id))  // 不包含，添加到列表中
                {
                    HeroExpeditionData temData = new HeroExpeditionData(pt.datas[i]);
                    temHero = new HeroExpeditionInfo(temData);
                    heroDoingTaskDic.Add(pt.datas[i].id, temHero);
                }
                else  // 包含 - 更新数据
                {
                    temHero = heroDoingTaskDic[pt.datas[i].id] as HeroExpeditionInfo;
                    temHero.UpdateDoingTask(pt.datas[i]);
                }
            }

            if (OnGetDoingTaskEvent != null)
            {
                OnGetDoingTaskEvent();
            }
        }
    }

    protected void S2C_GetRentHeroList(Pt _pt)
    {
        pt_rent_entourage_info_d250 pt = _pt as pt_rent_entourage_info_d250;
        if (pt != null)
        {
            renHeroList.Clear();
            // The field now points at the packet's own list, so a reference taken from RenHeroList
            // before this reply no longer tracks later changes.
            renHeroList = pt.datas;

            if (OnGetRentListEvent != null)
            {
                OnGetRentListEvent();
            }
        }
    }

    
    protected void S2C_GetMyRentHero(Pt _pt)
    {
        pt_rent_entourage_d24d pt = _pt as pt_rent_entourage_d24d;
        if (pt != null)
        {
            // Both values are cast from the packet fields to int before they are stored.
            myRentHeroID = (int)pt.type;
            rentCdTime = (int)pt.time;

            if (OnGetMyRentHeroEvent != null)
            {
                OnGetMyRentHeroEvent();
            }
        }
    }

    /// <summary>
    /// Experience and the extra item are always overwritten, while the hero and item lists change
    /// only when the packet supplies them.
    /// </summary>
    protected void S2C_GetRewardInfo(Pt _pt)
    {
        pt_entourage_expedition_reward_d256 pt = _pt as pt_entourage_expedition_reward_d256;
        if (pt != null)
        {
            if (pt.en_list != null)
            {
                finishTaskEnIDList = pt.en_list;
            }
            enAddExp = (int)pt.en_exp;
            extraRewardItem = (int)pt.item_ex;

            if (pt.items != null)
            {
                finishRewardList = pt.items;
            }

            if (OnGetTaskRewardEvent != null)
            {
                OnGetTaskRewardEvent();
            }
        }
    }

    #endregion

    #region C2S

    // 派遣英雄
    public void C2S_AskExpedition(List<exped_entourage_list> _heroList, int _taskID)
    {
        pt_expedition_request_d251 pt = new pt_expedition_request_d251();
        pt.datas = _heroList;
        pt.action = _taskID;

        NetMsgMng.SendMsg(pt);
    }

    // 重置次数
    public void C2S_AskReset()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = 68;

        NetMsgMng.SendMsg(pt);
    }

    // 请求英雄派遣界面信息
    public void C2S_AskHeroInfo()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = 66;
        // Only this request and the reward claim attach a fresh sequence id; the other requests
        // leave seq at its default.
        pt.seq = NetMsgMng.CreateNewSerializeID();
        NetMsgMng.SendMsg(pt);
    }

    // 租借英雄
    public void C2S_RentMyHero(ulong _id)
    {
        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.data = _id;
        pt.action = 64;

        NetMsgMng.SendMsg(pt);
    }

    // 取消租借英雄     
    public void C2S_CancelRent()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = 69;

        NetMsgMng.SendMsg(pt);
    }

    // 请求指定的出征任务
    public void C2S_AskHeroTask(ulong _id)
    {
        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.data = _id;
        pt.action = 65;

        NetMsgMng.SendMsg(pt);
    }

    // 领取奖励
    public void C2S_AskGetReward(ulong _id)
    {
        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.data = _id;
        pt.action = 67;
        pt.seq = NetMsgMng.CreateNewSerializeID();
        NetMsgMng.SendMsg(pt);
    }

    #endregion

    #region 界面显示类

    // 剩余可接任务数
    protected int leftTaskCount;
    public int LeftTaskCount
    {
        get { return leftTaskCount; }
    }

    // 刷新次数
    protected int refreshTimes;
    public int RefreshTimes
    {
        get { return refreshTimes; }
    }

    // 我租借的指挥官 ID
    protected int myRentHeroID;
    public int MyRentHeroID
    {
        get { return myRentHeroID; }
    }

    // 租借CD
    protected int rentCdTime;
    public int RentCdTime
    {
        get { return rentCdTime; }
    }

    // 租借的指挥官列表
    protected List<rent_entourage_list> renHeroList = new List<rent_entourage_list>();
    public List<rent_entourage_list> RenHeroList
    {
        get { return renHeroList; }
    }

    // 用来获取离完成任务最近的时间
    public int DoingTaskShortestTime
    {
        get
        {
            if (HeroDoingTaskDic.Count == 0)
            {
                return -1;
            }
            else
            {
                doingTaskShortestTime = int.MaxValue;
                // 正在进行出征任务的列表
                foreach (HeroExpeditionInfo info in HeroDoingTaskDic.Values)
                {
                    //  初始最短时间   如果最短时间大于 当前遍历的英雄任务时间    则替换
                    if (doingTaskShortestTime > info.TaskLeftTime)
                    {
                        doingTaskShortestTime = info.TaskLeftTime;
                    }
                }
            }
            // The minimum is computed again from the running list on each call.
            return doingTaskShortestTime;
        }
    }

    // 用来存储哪个任务的时间最短
    protected int doingTaskShortestTime;
    
    #endregion
}
