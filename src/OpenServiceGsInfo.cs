/*
 * Holds one preview entry for a carnival reward, built from a CarnivalGsRef config row that
 * supplies the id, description and drop id. The constructor turns that drop id into a list of
 * preview EquipmentInfo items, filtered by the player's profession. Name, fighting and id are
 * filled in later through UpdataRewardState. refData must be assigned before PlayerProf, because
 * the profession setter reads RewardID from it.
 */
using System.Collections.Generic;
using UnityEngine;

public class OpenServiceGsInfo
{
    protected int id;

    protected CarnivalGsRef refData;

    protected int fighting;

    protected List<EquipmentInfo> rewardList = new List<EquipmentInfo>();

    protected string name = string.Empty;

    public OpenServiceGsInfo(CarnivalGsRef _refData, int _playerProf)
    {
        refData = _refData;
        PlayerProf = _playerProf;
    }

    public int PlayerProf
    {
        set
        {
            int prof = value;
            List<DropContentRef> dropItemListByDropId = ConfigMng.Instance.GetDropItemListByDropId(RewardID);
            List<DropContentRef> list = null;
            if (dropItemListByDropId != null)
            {
                // Keeps a drop entry only when its profNeededList is non-empty and its first value
                // is the player's profession or 0; with prof 2, lists starting with 2 or 0 are
                // kept, while lists starting with 3 and empty lists are dropped.
                list = dropItemListByDropId.FindAll((DropContentRef temp) => temp.profNeededList.Count > 0 && (temp.profNeededList[0] == prof || temp.profNeededList[0] == 0));
            }
            else
            {
                // A missing drop id only logs an error naming RewardID; list stays null and
                // rewardList stays empty.
                Debug.LogError("掉落表中找不到：" + RewardID + " 的掉落id配置。");
            }
            if (list == null)
            {
                return;
            }
            // Each assignment appends to rewardList without clearing it first.
            for (int i = 0; i < list.Count; i++)
            {
                int rewardItemId = list[i].rewardItemId;
                int rewardNum = list[i].rewardNum;
                rewardList.Add(new EquipmentInfo(rewardItemId, rewardNum, EquipmentBelongTo.PREVIEW));
            }
        }
    }

    protected int iD
    {
        get
        {
            // Reads the config row's id, not the id field that the setter and UpdataRewardState
            // write.
            return (refData != null) ? refData.id : 0;
        }
        set
        {
            id = value;
        }
    }

    protected CarnivalGsRef RefData
    {
        get
        {
            return refData;
        }
    }

    public int ID
    {
        get
        {
            return iD;
        }
    }

    public string Des
    {
        get
        {
            return (refData != null) ? refData.des : string.Empty;
        }
    }

    protected int RewardID
    {
        get
        {
            return (refData != null) ? refData.reward : 0;
        }
    }

    public List<EquipmentInfo> RewardList
    {
        get
        {
            return rewardList;
        }
    }

    public void UpdataRewardState(int _id, string _name, int _fighting)
    {
        id = _id;
        name = _name;
        fighting = _fighting;
    }

    public string Name
    {
        get
        {
            return name;
        }
    }

    public int Fighting
    {
        get
        {
            return fighting;
        }
    }
}
