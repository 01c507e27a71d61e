/*
 * Holds a GiftRechargeData snapshot behind serverData and exposes its window, totals and four gift
 * lists as read-only properties. Update copies every field of a newer snapshot onto the stored
 * one, then invokes OnGiftRechargeDate if anything subscribed. Because the getters read the stored
 * snapshot on each call, values fetched after an Update reflect the new data.
 */
using st.net.NetBase;
using System;
using System.Collections.Generic;

public class GiftRechargeInfo : ActorInfo
{
    /// <summary>
    /// 活动数据的监听
    /// </summary>
    public Action OnGiftRechargeDate;

    /// <summary>
    /// 【服务】
    /// </summary>
    protected GiftRechargeData serverData { get { return qt as GiftRechargeData; } set { qt = value; } }

    public GiftRechargeInfo(GiftRechargeData _actorData)
    {
        this.serverData = _actorData;

        if (OnGiftRechargeDate != null)
        {
            OnGiftRechargeDate();
        }
    }

    /// <summary>
    /// Fields are written onto the existing stored object instead of replacing it, so the instance
    /// held through serverData stays the same. A snapshot must already be stored and _actorData
    /// must not be null.
    /// </summary>
    public void Update(GiftRechargeData _actorData)
    {
        this.serverData.startTime = _actorData.startTime;
        this.serverData.endTime = _actorData.endTime;
        this.serverData.dayRecharge = _actorData.dayRecharge;
        this.serverData.daySpend = _actorData.daySpend;
        this.serverData.allRecharge = _actorData.allRecharge;
        this.serverData.allSpend = _actorData.allSpend;
        // The four lists are assigned by reference, so afterwards they are shared with _actorData.
        this.serverData.dayRechargeList = _actorData.dayRechargeList;
        this.serverData.daySpendList = _actorData.daySpendList;
        this.serverData.allRechargeList = _actorData.allRechargeList;
        this.serverData.allSpendList = _actorData.allSpendList;

        if (OnGiftRechargeDate != null)
        {
            OnGiftRechargeDate();
        }
    }

    public int HasStart { get { return serverData.startTime; } }
    public int HasEnd { get { return serverData.endTime; } }
    public string StartTime { get { return TimeStamp.TimeToDayString(serverData.startTime); } }
    public string EndTime { get { return TimeStamp.TimeToDayString(serverData.endTime); } }
    public int DayRecharge { get { return serverData.dayRecharge; } }
    public int DaySpend { get { return serverData.daySpend; } }
    public int AllRecharge { get { return serverData.allRecharge; } }
    public int AllSpend { get { return serverData.allSpend; } }
    public List<gift_des> DayRechargeList { get { return serverData.dayRechargeList; } }
    public List<gift_des> DaySpendList { get { return serverData.daySpendList; } }
    public List<gift_des> AllRechargeList { get { return serverData.allRechargeList; } }
    public List<gift_des> AllSpendList { get { return serverData.allSpendList; } }
}
