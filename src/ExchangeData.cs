/*
 * Builds an exchange-activity snapshot from a pt_exchange_info_d30a packet, keeping its times, a
 * daily flag and its exchange entries in a list of its own.
 */
using System.Collections.Generic;
using UnityEngine;
using st.net.NetBase;


public class ExchangeData : ActorData
{
    public int startTime;

    public int endTime;

    public bool hasEveryDay;

    public List<exchange_des> exchangeList;

    public ExchangeData(pt_exchange_info_d30a _info)
    {
        exchangeList = new List<exchange_des>();

        this.startTime = (int)_info.startTime;

        this.endTime = (int)_info.endTime;

        // True only for type 1; any other type gives false.
        this.hasEveryDay = _info.type == 1;

        exchangeList.Clear();

        for (int i = 0; i < _info.exchanges.Count; i++)
        {
            exchangeList.Add(_info.exchanges[i]);
        }
    }
}
