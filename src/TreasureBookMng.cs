/*
 * Keeps the client-side state for the treasure book and the daily activity, sends requests for
 * them, and passes server replies to listeners through events. CreateNew builds the manager or
 * re-initialises the existing one. Init creates fresh info objects and then registers three packet
 * handlers. Each handler casts the packet, updates the matching info object and raises its event.
 * ClickRewardBox decides whether a reward box click becomes a claim request or a listener
 * callback.
 */
using UnityEngine;
using System;
using st.net.NetBase;

public class TreasureBookMng
{
    /// <summary>
    /// Raised after every treasure-book data reply, including one whose packet fails to unpack.
    /// </summary>
    public System.Action GetTreasureBookSerDataEvent;

    public System.Action GetActiveServerDataEvent;

    /// <summary>
    /// Raised only when a reward-claim result unpacks successfully.
    /// </summary>
    public System.Action GetCheckSucEvent;

    /// <summary>
    /// Raised by ClickRewardBox for a box that is not in the CanGet state, and passes that box to
    /// listeners.
    /// </summary>
    public System.Action<ActivityEveryDaysRewardData> ClickRewardBoxEvent;

    public System.Action<ActivityEveryDaysData> ClickDesEvent;

    protected TreasureBookInfo curinfo = null;

    protected ActivityEveryDaysInfo curActivityEveryDaysInfo = null;
    public TreasureBookInfo Curinfo
    {
        get
        {
            return curinfo;
        }
    }

    public ActivityEveryDaysInfo CurActivityEveryDaysInfo
    {
        get
        {
            return curActivityEveryDaysInfo;
        }
    }
    /// <summary>
    /// Each value is written into the action field of an outgoing generic action packet to select
    /// which request is sent.
    /// </summary>
    public enum TreasureBookMngActionType
    {
        AskTreasureBookSerData = 1267,  //操作请求景冬宝典数据       
        AskActivityData = 1046,//请求开心乐园数据
        AskActivityReward = 1026,//开心乐园领取奖励
    }

    /// <summary>
    /// With no existing manager, a new one is built, initialised and returned. Otherwise the
    /// existing one has its handlers removed before it is re-initialised, so they are not
    /// registered twice, and its info objects are replaced.
    /// </summary>
    public static TreasureBookMng CreateNew(MainPlayerMng mng)
    {
        if (GameCenter.treasureBookMng == null)
        {
            TreasureBookMng newmng = new TreasureBookMng();
            newmng.Init(mng);
            return newmng;
        }
        else
        {
            GameCenter.treasureBookMng.UnRegist();
            GameCenter.treasureBookMng.Init(mng);
        }
        return GameCenter.treasureBookMng;
    }

    private void Init(MainPlayerMng mng)
    {
        // The info objects are created before the handlers are registered, so the handlers below
        // find them already set.
        InitCurinfo(mng);
        MsgHander.Regist(53624, S2C_GetTreasureBookSerData);
        MsgHander.Regist(53510, S2C_GetActiveServerData);
        MsgHander.Regist(53578, S2C_GetCheckSuc);
    }

    private void UnRegist()
    {
        MsgHander.UnRegist(53624, S2C_GetTreasureBookSerData);
        MsgHander.UnRegist(53510, S2C_GetActiveServerData);
        MsgHander.UnRegist(53578, S2C_GetCheckSuc);
    }

    protected void S2C_GetTreasureBookSerData(Pt _pt)
    {
        pt_growth_bible_info_d178 pt = _pt as pt_growth_bible_info_d178;

        if (pt != null)
        {
            if (curinfo != null)
            {
                // Treasure-book data is applied only when both the packet and curinfo are
                // non-null.
                curinfo.UpdateDataList(pt);
            }
        }
        else
        {
            Debug.LogError("pt_growth_bible_info_d178拆包失败");
        }

        if (GetTreasureBookSerDataEvent != null)
        {
            GetTreasureBookSerDataEvent();
        }
    }
    /// <summary>
    /// 返回服务器开心乐园数据
    /// </summary>
    /// <param name="_pt"></param>
    private void S2C_GetActiveServerData(Pt _pt)
    {
        pt_activity_info_d106 pt = _pt as pt_activity_info_d106;

        if(pt != null)
        {
            if(curActivityEveryDaysInfo !=null)
            {
                // The same packet feeds three updates on one info object, in this order: task
                // list, reward boxes, then the current activity count.
                curActivityEveryDaysInfo.UpdateActivityEveryDaysDataList(pt);
                curActivityEveryDaysInfo.UpdateActivityEveryDaysRewardDataList(pt);
                curActivityEveryDaysInfo.UpdateCurActivityCount(pt);
            }
            else
            {
                Debug.LogError("curActivityEveryDaysInfo为NULL");
            }
       
        } else
        {
            Debug.LogError("pt_activity_info_d106拆包失败");
        }

        // This event fires even when unpacking failed or the info object was null, so listeners
        // redraw from whatever state is stored.
        if (GetActiveServerDataEvent != null)
        {
            GetActiveServerDataEvent();
        }
    }


    protected void S2C_GetCheckSuc(Pt _pt)
    {
        pt_activity_success_d14a pt = _pt as pt_activity_success_d14a;

        if(pt !=null)
        {
            curActivityEveryDaysInfo.UpdateGetRewardSuccess(pt);

            if (GetCheckSucEvent != null)
            {
                GetCheckSucEvent();
            }
        }
        else
        {
            Debug.LogError("pt_activity_success_d14a拆包失败");
        }
    }

    public void C2S_AskTreasureBookSerData()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = (int)TreasureBookMngActionType.AskTreasureBookSerData;
        NetMsgMng.SendMsg(pt);
    }
    /// <summary>
    /// 请求开心乐园数据
    /// </summary>
    public void C2S_AskActivityData()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = (int) TreasureBookMngActionType.AskActivityData;

        NetMsgMng.SendMsg(pt);
    }

    public void C2S_AskActivityReward(int _id)
    {
        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.action = (int)TreasureBookMngActionType.AskActivityReward;
        // The box id travels in the packet's unsigned data field.
        pt.data = (ulong)_id;

        NetMsgMng.SendMsg(pt);
    }

    protected void InitCurinfo(MainPlayerMng mng)
    {
        curinfo = new TreasureBookInfo();

        curActivityEveryDaysInfo = new ActivityEveryDaysInfo(mng);
    }

    /// <summary>
    /// Only a claimable box sends a claim request. Any other state is passed to ClickRewardBoxEvent
    /// instead, and a null box only logs an error.
    /// </summary>
    public void ClickRewardBox(ActivityEveryDaysRewardData _data)
    {
        if (_data != null)
        {
            if (_data.CurState == ActivityEveryDaysRewardData.State.CanGet)  //当前箱子状态可以领取
            {
                C2S_AskActivityReward(_data.ID);
            }
            else
            {
                if (ClickRewardBoxEvent != null)
                {
                    ClickRewardBoxEvent(_data);
                }
            }
        }
        else
        {
            Debug.LogError("当前_data为null");
        }
    }
}
