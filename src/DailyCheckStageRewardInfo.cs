/*
 * Tracks one staged check-in reward through two separate server updates. One update records
 * whether the reward was claimed. The other compares the current check-in count with the
 * configured requirement. Requirement, item id and count come from the config row for the id and
 * fall back to 0 when no row exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class DailyCheckStageRewardInfo
{
    //阶段奖励Id
    protected int id;
    //是否已经领取奖励
    protected bool isGotReward;
    //是否可以领取奖励,这个是根据服务器返回的checkDays判断的
    protected bool isCanGetReward;

    public DailyCheckStageRewardInfo(int _id)
    {
        id = _id;
        
    }

    public int ID
    {
        get { return id; }
    }

    public bool IsGotReward
    {
        get { return isGotReward; }
    }

    public bool IsCanGetReward
    {
        get { return isCanGetReward; }
    }

    protected SignsRewardsRef RefData
    {
        get { return ConfigMng.Instance.GetDailyCheckStageRewardRef(id); }
    }

    /// <summary>
    /// The bool overload sets only the claimed flag and the int overload sets only eligibility, so
    /// both must be called to get a full state.
    /// </summary>
    public void UpdateServerData(bool _isGotReward)
    {
        isGotReward = _isGotReward;
    }

    public void UpdateServerData(int _curCheckDays)
    {
        // Example with SignRequire 7: 7 days gives true and 6 gives false. Without a config row
        // the requirement is 0, so any count of zero or more qualifies.
        isCanGetReward = _curCheckDays >= SignRequire;
    }

    public int SignRequire
    {
        get { return null == RefData ? 0 : RefData.signRequire; }
    }

    public int SignRewardItem
    {
        get { return null == RefData ? 0 : RefData.signRewardItem; }
    }

    public int SignRewardItemNum
    {
        get { return null == RefData ? 0 : RefData.signRewardItemNum; }
    }

    public List<EquipmentInfo> RewardList
    {
        get
        {
            int itemId = this.SignRewardItem;
            int itemNum = this.SignRewardItemNum;
            // Always yields exactly one preview entry, because a new expression cannot be null.
            EquipmentInfo myBaseInfo = new EquipmentInfo(itemId, itemNum, false, EquipmentBelongTo.PREVIEW);
            List<EquipmentInfo> reEquipinfolist = new List<EquipmentInfo>();
            if (null != myBaseInfo)
            {
                reEquipinfolist.Add(myBaseInfo);
            }
            return reEquipinfolist;
        }
    }
}
