/*
 * Wraps one server diamond-level row for continuous recharge: the diamond tier, the required day
 * count and that tier's item rewards, taken by reference.
 */
using UnityEngine;
using st.net.NetBase;
using System.Collections.Generic;

public class GMContinueRechargeData : ActorData
{
    public int diamond;
    public int chargeDays;

    public List<stat_item_list> rewardsList = new List<stat_item_list>();

    public GMContinueRechargeData(diamond_lev_list _info)
    {
        diamond = (int)_info.diam_Lev;
        chargeDays = (int)_info.day;
        rewardsList = _info.items;
    }

}
