/*
 * Copies one flash gift-bag entry from the server: its id, time values, diamond cost and item
 * rewards, with the reward list taken by reference.
 */
using UnityEngine;
using st.net.NetBase;
using System.Collections.Generic;

/// <summary>
/// 限时礼包类
/// </summary>
public class TimeLimitBagData
{
    public uint bagId;
    public uint bagTimes;
    public uint bagAlreadyTime;
    public uint diamond;
    public List<item_list> rewardList = new List<item_list>();

    public TimeLimitBagData(flash_gift_bag_list info)
    {
        bagId = info.gift_bag_id;
        bagTimes = info.gift_bag_time;
        bagAlreadyTime = info.gift_bag_already_time;
        diamond = info.cost_diamond;
        rewardList = info.items;
    }
}
