/*
 * Holds the climb tower data from a pt_climb_tower_data_d252 packet and answers queries about it.
 * BoxingClubInfo copies the packet's numbers into a BoxingClubServerData and keeps the packet's
 * reward list by reference. It exposes read-only properties plus methods that change the current
 * tower, the remaining times and the reward states locally. Reward lookups search that list by
 * tower_id, and GetRewardDot treats stat 1 as pickable.
 */
using UnityEngine;
using System.Collections.Generic;

public class BoxingClubServerData
{
    public int id;
    public int currTower = 0;
    public int maxTower = 0;
    public int rank = 0;
    public int times;
    public List<st.net.NetBase.climb_tower_first_reward> rewards;

}

public class BoxingClubInfo
{
    private BoxingClubServerData BoxingClubData;

    public BoxingClubInfo(pt_climb_tower_data_d252 _pt)
    {
        BoxingClubData = new BoxingClubServerData();
        BoxingClubData.id = _pt.Id;
        BoxingClubData.currTower = (int)_pt.curr_tower;
        BoxingClubData.maxTower = (int)_pt.max_tower;
        BoxingClubData.rank = (int)_pt.rank;
        BoxingClubData.times = (int)_pt.times;
        // The list is shared with the packet, so SetFirstRewardPicked changes the same entries the
        // packet holds.
        BoxingClubData.rewards = _pt.rewards;
    }

    /// <summary>
    /// Linear search; rewards must not be null, since a foreach over null throws.
    /// </summary>
    public bool HaveReward(int _entry)
    {
        foreach (var v in BoxingClubData.rewards)
        {
            if (v.tower_id == _entry)
            {
                return true;
            }
        }
        return false;
    }

    public int GetRewardStat(int _entry)
    {
        foreach (var v in BoxingClubData.rewards)
        {
            if (v.tower_id == _entry)
            {
                return v.stat;
            }
        }

        // -1 marks a tower that has no reward entry.
        return -1;
    }

    public bool GetRewardDot()
    {
        foreach (var v in BoxingClubData.rewards)
        {
            if (v.stat == 1)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 设置新的当前层id
    /// </summary>
    /// <param name="_newVal"></param>
    public void SetNewCurTowerId(int _newVal)
    {
        BoxingClubData.currTower = _newVal;
    }

    /// <summary>
    /// 减少重置次数
    /// </summary>
    public void ReduceResetTimes()
    {
        // Keeps the count from going below zero.
        if (BoxingClubData.times > 0)
        {
            BoxingClubData.times--;
        }
    }

    public void SetFirstRewardPicked(int _towerEntry)
    {
        foreach (var v in BoxingClubData.rewards)
        {
            // Every entry with this tower_id is updated, not just the first one.
            if (v.tower_id == _towerEntry)
            {
                v.stat = 0;
            }
        }
    }


    public int CurrentTower
    {
        // The stored value is offset by one, so currTower 0 reads as 1.
        get { return BoxingClubData.currTower + 1; }
    }
    public int MaxTower
    {
        get { return BoxingClubData.maxTower; }
    }
    public int Rank
    {
        get { return BoxingClubData.rank; }
    }
    public int Times
    {
        get { return BoxingClubData.times; }
    }

    public List<st.net.NetBase.climb_tower_first_reward> Rewards 
    {
        get
        {
            return BoxingClubData.rewards;
        }
    }
}
