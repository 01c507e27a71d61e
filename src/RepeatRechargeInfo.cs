/*
 * Keeps a RepeatRechargeData snapshot behind serverData, refreshes its fields in place through
 * Update and then invokes OnRepeatRechargeDate when set. Getters expose the window and the
 * counters, plus one derived value, ClientNum, computed on each read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using st.net.NetBase;


public class RepeatRechargeInfo : ActorInfo
{
    /// <summary>
    /// 活动数据的监听
    /// </summary>
    public Action OnRepeatRechargeDate;

    /// <summary>
    /// 【服务】
    /// </summary>
    protected RepeatRechargeData serverData { get { return qt as RepeatRechargeData; } set { qt = value; } }

    public RepeatRechargeInfo(RepeatRechargeData _actorData)
    {
        this.serverData = _actorData;

        if (OnRepeatRechargeDate != null)
        {
            OnRepeatRechargeDate();
        }
    }

    public void Update(RepeatRechargeData _actorData)
    {
        this.serverData.startTime = _actorData.startTime;
        this.serverData.endTime = _actorData.endTime;
        this.serverData.allNum = _actorData.allNum;
        this.serverData.repeatNum = _actorData.repeatNum;
        this.serverData.repeatTimes = _actorData.repeatTimes;
        this.serverData.pickTimes = _actorData.pickTimes;
        // After this assignment the entry list is shared by reference with _actorData.
        this.serverData.repeatRechargeList = _actorData.repeatRechargeList;

        if (OnRepeatRechargeDate != null)
        {
            OnRepeatRechargeDate();
        }
    }

    public int HasStart { get { return serverData.startTime; } }
    public int HasEnd { get { return serverData.endTime; } }
    /// <summary>
    /// Formatting goes through TimeStamp.TimeToDayString on each read, so it follows the latest
    /// startTime.
    /// </summary>
    public string StartTime { get { return TimeStamp.TimeToDayString(serverData.startTime); } }
    public string EndTime { get { return TimeStamp.TimeToDayString(serverData.endTime); } }
    public int AllNum { get { return serverData.allNum; } }
    public int RepeatNum { get { return serverData.repeatNum; } }
    public int RepeatTimes { get { return serverData.repeatTimes; } }
    public int PickTimes { get { return serverData.pickTimes; } }
    /// <summary>
    /// Integer division that truncates toward zero: AllNum 250 and RepeatNum 100 give 2. A
    /// RepeatNum of 0 throws DivideByZeroException.
    /// </summary>
    public int ClientNum { get { return AllNum / RepeatNum; } }
    public List<repeat_des> RepeatRechargeList { get { return serverData.repeatRechargeList; } }
}
