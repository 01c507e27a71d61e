/*
 * Wraps a SingleRechargeData snapshot behind serverData for reading. Update writes a newer
 * snapshot's times and list onto the stored one, then invokes OnSingleRechargeDate if set, so
 * getters called afterwards return the new values.
 */
using st.net.NetBase;
using System;
using System.Collections.Generic;


public class SingleRechargeInfo : ActorInfo
{
    /// <summary>
    /// 活动数据的监听
    /// </summary>
    public Action OnSingleRechargeDate;

    /// <summary>
    /// 【服务】
    /// </summary>
    protected SingleRechargeData serverData { get { return qt as SingleRechargeData; } set { qt = value; } }

    public SingleRechargeInfo(SingleRechargeData _actorData)
    {
        this.serverData = _actorData;

        if (OnSingleRechargeDate != null)
        {
            OnSingleRechargeDate();
        }
    }

    public void Update(SingleRechargeData _actorData)
    {
        this.serverData.startTime = _actorData.startTime;
        this.serverData.endTime = _actorData.endTime;
        // Assigns the list reference, so from here on the stored snapshot and _actorData share one
        // list.
        this.serverData.singleRechargeList = _actorData.singleRechargeList;

        if (OnSingleRechargeDate != null)
        {
            OnSingleRechargeDate();
        }
    }

    /// <summary>
    /// Raw times as received. StartTime and EndTime give the same values formatted through
    /// TimeStamp.TimeToDayString.
    /// </summary>
    public int HasStart { get { return serverData.startTime; } }

    public int HasEnd { get { return serverData.endTime; } }

    public string StartTime { get { return TimeStamp.TimeToDayString(serverData.startTime); } }

    public string EndTime { get { return TimeStamp.TimeToDayString(serverData.endTime); } }

    public List<single_des> SingleRechargeList { get { return serverData.singleRechargeList; } }
}
