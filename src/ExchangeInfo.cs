/*
 * Wraps an ExchangeData snapshot, kept through serverData, for reading. Update writes a newer
 * snapshot's fields onto the stored one in place and then invokes OnExchangeDate if set. The
 * getters read the stored snapshot on every call, so values read after an Update are the new ones.
 */
using st.net.NetBase;
using System;
using System.Collections.Generic;


public class ExchangeInfo : ActorInfo
{
    /// <summary>
    /// 活动数据的监听
    /// </summary>
    public Action OnExchangeDate;

    /// <summary>
    /// 【服务】
    /// </summary>
    protected ExchangeData serverData { get { return qt as ExchangeData; } set { qt = value; } }

    public ExchangeInfo(ExchangeData _actorData)
    {
        this.serverData = _actorData;

        if (OnExchangeDate != null)
        {
            OnExchangeDate();
        }
    }

    public void Update(ExchangeData _actorData)
    {
        this.serverData.startTime = _actorData.startTime;
        this.serverData.endTime = _actorData.endTime;
        this.serverData.hasEveryDay = _actorData.hasEveryDay;
        // The list reference is shared with _actorData rather than copied, so later changes to
        // that list show here too.
        this.serverData.exchangeList = _actorData.exchangeList;

        if (OnExchangeDate != null)
        {
            OnExchangeDate();
        }
    }

    public int HasStart { get { return serverData.startTime; } }

    public int HasEnd { get { return serverData.endTime; } }

    public string StartTime { get { return TimeStamp.TimeToDayString(serverData.startTime); } }

    public string EndTime { get { return TimeStamp.TimeToDayString(serverData.endTime); } }

    public bool HasEveryDay { get { return serverData.hasEveryDay; } }

    public List<exchange_des> ExchangeList { get { return serverData.exchangeList; } }
}
