/*
 * Turns one server recharge-rank row into an ActorData entry holding the rank range it covers, its
 * title, the charge figure and the rewards for that range.
 */
using System.Collections.Generic;
using st.net.NetBase;

public class GMChargeRankData : ActorData
{
    public int startRank;
    public int endRank;
    public string rankName;
    public int rankCharge;

    public List<treasure_rewards_info> rewardsList = new List<treasure_rewards_info>();

    public GMChargeRankData(recharge_rank_list _info)
    {
        startRank = (int)_info.start_rank;
        endRank = (int)_info.end_rank;
        rankName = _info.rank_name;
        rankCharge = (int)_info.rank_recharge;
        // The server's list is assigned by reference, replacing the empty list from the field
        // initializer rather than copying into it.
        rewardsList = _info.treasure_rewards_info;
    }

}
