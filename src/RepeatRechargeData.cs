/*
 * Builds a repeat-recharge snapshot from a pt_repeat_recharge_info_d303 packet: the activity
 * window, four counters copied unchanged, and the packet's repeat entries, in packet order, in a
 * list of its own.
 */
using System.Collections.Generic;
using UnityEngine;
using st.net.NetBase;


public class RepeatRechargeData : ActorData
{
    public int startTime;

    public int endTime;

    public int allNum;

    public int repeatNum;

    public int repeatTimes;

    public int pickTimes;

    public List<repeat_des> repeatRechargeList;

    public RepeatRechargeData(pt_repeat_recharge_info_d303 _info)
    {
        // A fresh list per snapshot keeps it independent of the packet's own collection.
        repeatRechargeList = new List<repeat_des>();

        this.startTime = (int)_info.startTime;

        this.endTime = (int)_info.endTime;

        this.allNum = (int)_info.allNum;

        this.repeatNum = (int)_info.repeatNum;

        this.repeatTimes = (int)_info.repeatTimes;

        this.pickTimes = (int)_info.pickTimes;


        repeatRechargeList.Clear();

        for (int i = 0; i < _info.repeats.Count; i++)
        {
            repeatRechargeList.Add(_info.repeats[i]);
        }
    }
}
