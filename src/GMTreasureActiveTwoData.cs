/*
 * Wraps one server entry for a server-wide online-count goal: its id, a time value, a state code
 * and the reward list, all copied as they arrive.
 */
using UnityEngine;
using System.Collections.Generic;
using st.net.NetBase;

//全服在线人数达成
public class GMTreasureActiveTwoData : ActorData
{
    public int treasureTwoId;
    public int treasureTwoAllTime;
    public int treasureTwoState;

    public List<treasure_rewards_info> rewardsList = new List<treasure_rewards_info>();

    public GMTreasureActiveTwoData(all_people_info _info)
    {
        treasureTwoId = (int)_info.all_people_id;
        treasureTwoAllTime = (int)_info.all_people_data_time;
        treasureTwoState = (int)_info.all_people_state;
        // Assigned by reference, so the empty list from the field initializer is discarded.
        rewardsList = _info.treasure_rewards_info;
    }
}
