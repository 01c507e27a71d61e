/*
 * Holds the same profession-filtered reward preview as the carnival GS entry, here built from a
 * CarnivalHeroRef and also carrying a hero name supplied by UpdataRewardState. Each member first
 * checks its own static XLua hotfix delegate. When one is assigned, the call goes to the delegate
 * and the C# body is skipped; the constructor is the exception, where the delegate runs after the
 * body. rewardList and refData are set before PlayerProf because the setter appends to the list
 * and reads RewardID from refData.
 */
using System.Collections.Generic;
using UnityEngine;

public class OpenServiceHeroInfo
{
    /// <summary>
    /// Static hotfix slots, one per member and shared by all instances; while a slot is null its
    /// member runs its own C# body.
    /// </summary>
    private static XLua.__Gen_Hotfix_Delegate60 _c__Hitfix0_ctor;

    private static XLua.__Gen_Hotfix_Delegate44 __Hitfix0_set_PlayerProf;

    private static XLua.__Gen_Hotfix_Delegate36 __Hitfix0_get_iD;

    private static XLua.__Gen_Hotfix_Delegate44 __Hitfix0_set_iD;

    private static XLua.__Gen_Hotfix_Delegate491 __Hitfix0_get_RefData;

    private static XLua.__Gen_Hotfix_Delegate36 __Hitfix0_get_ID;

    private static XLua.__Gen_Hotfix_Delegate38 __Hitfix0_get_Des;

    private static XLua.__Gen_Hotfix_Delegate36 __Hitfix0_get_RewardID;

    private static XLua.__Gen_Hotfix_Delegate403 __Hitfix0_get_RewardList;

    private static XLua.__Gen_Hotfix_Delegate492 __Hitfix0_UpdataRewardState;

    private static XLua.__Gen_Hotfix_Delegate38 __Hitfix0_get_Name;

    private static XLua.__Gen_Hotfix_Delegate38 __Hitfix0_get_HeroName;

    private static XLua.__Gen_Hotfix_Delegate36 __Hitfix0_get_Fighting;

    protected int id;

    protected CarnivalHeroRef refData;

    protected List<EquipmentInfo> rewardList;

    protected string name;

    protected string heroName;

    protected int fighting;

    public OpenServiceHeroInfo(CarnivalHeroRef _refData, int _playerProf)
    {
        rewardList = new List<EquipmentInfo>();
        name = string.Empty;
        heroName = string.Empty;
        refData = _refData;
        // The constructor hotfix runs after this assignment, so it sees a reward list that is
        // already filled.
        PlayerProf = _playerProf;
        if (_c__Hitfix0_ctor != null)
        {
            _c__Hitfix0_ctor(this, _refData, _playerProf);
        }
    }

    public int PlayerProf
    {
        set
        {
            if (__Hitfix0_set_PlayerProf != null)
            {
                __Hitfix0_set_PlayerProf(this, value);
                return;
            }
            int prof = value;
            // With a null refData RewardID is 0, and that 0 is still passed to the drop table
            // lookup.
            List<DropContentRef> dropItemListByDropId = ConfigMng.Instance.GetDropItemListByDropId(RewardID);
            List<DropContentRef> list = null;
            if (dropItemListByDropId != null)
            {
                // An entry is kept when its first required profession equals prof or is 0; for
                // prof 3, [3, 1] and [0] pass, while [1, 3] and an empty list fail because only
                // index 0 is checked.
                list = dropItemListByDropId.FindAll((DropContentRef temp) => temp.profNeededList.Count > 0 && (temp.profNeededList[0] == prof || temp.profNeededList[0] == 0));
            }
            else
            {
                Debug.LogError("掉落表中找不到：" + RewardID + " 的掉落id配置。");
            }
            // Reached with a null list only when the drop lookup returned null, in which case
            // rewardList is left as it was.
            if (list == null)
            {
                return;
            }
            for (int i = 0; i < list.Count; i++)
            {
                int rewardItemId = list[i].rewardItemId;
                int rewardNum = list[i].rewardNum;
                // Items are added in drop-table order and marked PREVIEW; each assignment appends
                // without clearing earlier entries.
                rewardList.Add(new EquipmentInfo(rewardItemId, rewardNum, EquipmentBelongTo.PREVIEW));
            }
        }
    }

    protected int iD
    {
        get
        {
            if (__Hitfix0_get_iD != null)
            {
                return __Hitfix0_get_iD(this);
            }
            // ID is taken from the config row, so the id field written by the setter and by
            // UpdataRewardState is never read here.
            return (refData != null) ? refData.id : 0;
        }
        set
        {
            if (__Hitfix0_set_iD != null)
            {
                __Hitfix0_set_iD(this, value);
                return;
            }
            id = value;
        }
    }

    protected CarnivalHeroRef RefData
    {
        get
        {
            if (__Hitfix0_get_RefData != null)
            {
                return __Hitfix0_get_RefData(this);
            }
            return refData;
        }
    }

    public int ID
    {
        get
        {
            if (__Hitfix0_get_ID != null)
            {
                return __Hitfix0_get_ID(this);
            }
            return iD;
        }
    }

    public string Des
    {
        get
        {
            if (__Hitfix0_get_Des != null)
            {
                return __Hitfix0_get_Des(this);
            }
            return (refData != null) ? refData.des : string.Empty;
        }
    }

    protected int RewardID
    {
        get
        {
            if (__Hitfix0_get_RewardID != null)
            {
                return __Hitfix0_get_RewardID(this);
            }
            return (refData != null) ? refData.reward : 0;
        }
    }

    public List<EquipmentInfo> RewardList
    {
        get
        {
            if (__Hitfix0_get_RewardList != null)
            {
                return __Hitfix0_get_RewardList(this);
            }
            // Returns the live list, so callers that change it change this object's rewards.
            return rewardList;
        }
    }

    public void UpdataRewardState(int _id, string _name, string _heroName, int _fighting)
    {
        if (__Hitfix0_UpdataRewardState != null)
        {
            __Hitfix0_UpdataRewardState(this, _id, _name, _heroName, _fighting);
            return;
        }
        // These fields back Name, HeroName and Fighting; id is stored as well, but ID keeps
        // reading the config row.
        id = _id;
        name = _name;
        heroName = _heroName;
        fighting = _fighting;
    }

    public string Name
    {
        get
        {
            if (__Hitfix0_get_Name != null)
            {
                return __Hitfix0_get_Name(this);
            }
            return name;
        }
    }

    public string HeroName
    {
        get
        {
            if (__Hitfix0_get_HeroName != null)
            {
                return __Hitfix0_get_HeroName(this);
            }
            return heroName;
        }
    }

    public int Fighting
    {
        get
        {
            if (__Hitfix0_get_Fighting != null)
            {
                return __Hitfix0_get_Fighting(this);
            }
            return fighting;
        }
    }
}
