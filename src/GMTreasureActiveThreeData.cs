/*
 * Holds either a gift-pack entry or a ranking row for the same activity. Which half is filled
 * depends on the server message the object is built from, and the other half keeps its defaults.
 */
using UnityEngine;
using st.net.NetBase;
using System.Collections.Generic;

//至尊礼包
public class GMTreasureActiveThreeData : ActorData
{
    //礼包相关
    public int treasureThreeRewardId;
    public uint openTimes;
    public List<treasure_rewards_info> treasureThreeRewardList = new List<treasure_rewards_info>();

    //排名相关
    public int treasureThreeRankId;
    public string treasureThreePlayerName;
    public int treasureThreePlayerProf;
    public int treasureThreeTimes;

    /// <summary>
    /// Fills only the gift fields; the rank id, times and profession stay zero and the player name
    /// stays null.
    /// </summary>
    public GMTreasureActiveThreeData(extreme_luxury_gift_info _info)
    {
        treasureThreeRewardId = (int)_info.treasure_rewards_id;
        openTimes = _info.rewards_condition_time;
        treasureThreeRewardList = _info.treasure_rewards_info;
    }

    /// <summary>
    /// Fills only the ranking fields; the gift id and open count stay zero and the reward list
    /// stays empty.
    /// </summary>
    public GMTreasureActiveThreeData(extreme_ranklist _info)
    {
        treasureThreeRankId = (int)_info.ranklist_id;
        treasureThreePlayerName = _info.ranklist_name;
        treasureThreePlayerProf = (int)_info.ranklist_prof;
        treasureThreeTimes = (int)_info.ranklist_time;
    }
}
