/*
 * Copies one treasure reward's type and quantity from the server message into int fields on an
 * ActorData object.
 */
using UnityEngine;
using st.net.NetBase;

//单笔充值即将消失
public class GMTreasureActiveOneData : ActorData
{
    public int treasureRewardId;
    public int treasureRewardNum;

    public GMTreasureActiveOneData(treasure_rewards_info _info)
    {
        treasureRewardId = (int)_info.treasure_rewards_type;
        treasureRewardNum = (int)_info.treasure_rewards_num;
    }
}
