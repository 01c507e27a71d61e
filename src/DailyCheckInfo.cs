/*
 * Holds one check-in day's state and its reward preview. UpdateSeverData turns the server's
 * per-day state and the current check-in day into a CheckFlagType value. Reward item id, count,
 * VIP level and multiplier are read from the config row that ConfigMng returns for the id, and
 * they fall back to 0 when there is no row. RewardShowList applies the VIP multiplier, while
 * RewardList shows the base count.
 */
using UnityEngine;
using System.Collections.Generic;
public class DailyCheckInfo
{
    //签到Id
    protected int id;
    //签到的标记，0 已经签到 1当前可以签到 2还不能签到 3漏签日期
    protected int checkFlag;

    /// <summary>
    /// These numbers are the same ones UpdateSeverData writes into checkFlag, so casts between the
    /// two must stay aligned.
    /// </summary>
    public enum CheckFlagType
    {
        AlreadyGot = 0,
        CanGet = 1,
        BeyondGetDay = 2,
        MissGetDay = 3,
    }
    public DailyCheckInfo(int _id)
    {
        id = _id;
    }

    public int ID
    {
        get { return id; }
    }

    public int CheckFlag
    {
        get { return checkFlag; }
    }

    /// <summary>
    /// Looks up the config row again on every access, so each getter below repeats the lookup.
    /// </summary>
    protected SignsRef RefData
    {
        get { return ConfigMng.Instance.GetDailyCheckRef(id); }
    }

    /// <summary>
    /// Example with current day 5: id 3 and state 1 gives 0 (AlreadyGot), id 5 and state 2 gives 1
    /// (CanGet), and id 7 and state 0 gives 2 (BeyondGetDay). Any state not matched, such as 2 for
    /// a past day, leaves checkFlag at its previous value, which starts at 0.
    /// </summary>
    public void UpdateSeverData(int _curCanCheckDay,int _state)
    {
        if (id< _curCanCheckDay)
        {
            if (_state == 0)
            {
                checkFlag = 3;
            }
            else if (_state == 1)
            {
                checkFlag = 0;
            }
        }
        else if (id > _curCanCheckDay)
        {
            if (_state == 0)
            {
                checkFlag = 2;
            }
            else
            {
                // Only logs; checkFlag keeps its previous value.
                Debug.LogError("未到签到日期服务器返回应该是0，服务器数据有错找陈某");
            }
        }
        else
        {
            if (_state == 0)
            {
                checkFlag = 3;
            }
            else if (_state == 1)
            {
                checkFlag = 0;
            }
            else if (_state == 2)
            {
                checkFlag = 1;
            }
        }
    }

    protected int SignItemID
    {
        get { return null == RefData ? 0 : RefData.signItemID; }
    }

    protected int signItemNum
    {
        get { return null == RefData ? 0 : RefData.signItemNum; }
    }

    public List<EquipmentInfo> RewardList
    {
        get
        {
            int itemId = this.SignItemID;
            int itemNum = this.signItemNum;
            // A new expression never yields null, so the list always holds exactly one entry, even
            // when the id is 0.
            EquipmentInfo myBaseInfo = new EquipmentInfo(itemId, itemNum, false, EquipmentBelongTo.PREVIEW);
            List<EquipmentInfo> reEquipinfolist = new List<EquipmentInfo>();
            if (null != myBaseInfo)
            {
                reEquipinfolist.Add(myBaseInfo);
            }
            return reEquipinfolist;
        }
    }

    public List<EquipmentInfo> RewardShowList
    {
        get
        {
            int itemId = this.SignItemID;
            int MyVipLev = GameCenter.mainPlayerMng.MainPlayerInfo.VipLev;
            // Example with VipLev 3, TimesNum 2 and signItemNum 10: a VIP 4 player sees 20 and a
            // VIP 2 player sees 10. VipLev 0 always shows the base count.
            int itemNum = MyVipLev >= this.VipLev && this.VipLev != 0 ? this.signItemNum * this.TimesNum : this.signItemNum;
            EquipmentInfo myBaseInfo = new EquipmentInfo(itemId, itemNum, false, EquipmentBelongTo.PREVIEW);
            List<EquipmentInfo> reEquipinfolist = new List<EquipmentInfo>();
            if (null != myBaseInfo)
            {
                reEquipinfolist.Add(myBaseInfo);
            }
            return reEquipinfolist;
        }
    }

    public int VipLev
    {
        get { return null == RefData ? 0 : RefData.vipLev; }
    }

    public int TimesNum
    {
        get { return null == RefData ? 0 : RefData.timesNum; }
    }
}
