/*
 * Builds a single-recharge snapshot from a pt_single_recharge_info_d302 packet, keeping its start
 * and end times and copying its entries, in order, into a list owned by this object.
 */
using System.Collections.Generic;
using UnityEngine;
using st.net.NetBase;



public class SingleRechargeData : ActorData
{
    public int startTime;

    public int endTime;

    public List<single_des> singleRechargeList;

    public SingleRechargeData(pt_single_recharge_info_d302 _info)
    {
        singleRechargeList = new List<single_des>();

        this.startTime = (int)_info.startTime;

        this.endTime = (int)_info.endTime;

        singleRechargeList.Clear();

        for (int i = 0; i < _info.singles.Count; i++)
        {
            singleRechargeList.Add(_info.singles[i]);
        }
    }
}
