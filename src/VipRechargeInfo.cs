/*
 * Describes one VIP level for display. The config constructor keeps a VIPexpRef row and, through
 * the PlayerProf setter, fills rewardList with preview items from that row's drop list that suit
 * the given profession. The server constructor keeps only a vip_rewards_list entry, so its config
 * getters return defaults and its reward list stays empty.
 */
using UnityEngine;
using System.Collections.Generic;
using st.net.NetBase;

public class VipRechargeInfo {
    protected VIPexpRef refDate;
    protected vip_rewards_list serverData;
    protected List<EquipmentInfo> rewardList;
   public VipRechargeInfo(VIPexpRef _refDate,int _playerProf)
   {
       rewardList = new List<EquipmentInfo>();
       if (_refDate == null) {
           Debug.LogError("找不到vip表静态配置");
       } else {
           refDate = _refDate;
       }
       // Must run after refDate is assigned, because the setter reads Vipreward from it. With a
       // null row, Vipreward is 0 and that id is looked up.
       PlayerProf = _playerProf;
   }

    public VipRechargeInfo(vip_rewards_list _serverData) {
        rewardList = new List<EquipmentInfo>();
        serverData = _serverData;
    }

    public int Level{
        get{
            return RefDate == null ? 0 : RefDate.level;
        }
    }

    public int Vipexp{
        get{
            return RefDate == null ? 0 : RefDate.vipexp;
        }
    }

    public int Vipreward {
        get {
            return RefDate == null ? 0 : RefDate.vipreward;
        }
    }

    public List<string> VipDesList {
        get {
            return RefDate == null ? null : RefDate.vipDes;
        }
    }

    public List<EquipmentInfo> RewardList
    {
        get
        {
            return rewardList;
        }
    }

    /// <summary>
    /// The property is write-only. It keeps drop entries whose first required profession equals the
    /// given one or is 0, and discards entries with an empty profession list. Each set appends to
    /// rewardList without clearing it.
    /// </summary>
    public int PlayerProf
    {
        set
        {
            int prof = value;
            List<DropContentRef> dropList = ConfigMng.Instance.GetDropItemListByDropId(Vipreward);
            List<DropContentRef> dropList1 = null;
            if (dropList != null) {
                dropList1 = dropList.FindAll((temp) => {
                    return temp.profNeededList.Count > 0 && (temp.profNeededList[0] == prof || temp.profNeededList[0] == 0);
                });
            }
            else {
                Debug.LogError("掉落表中找不到：" + Vipreward + " 的掉落id配置。");
            }
            if (dropList1 != null) {
                for (int _i = 0; _i < dropList1.Count; _i++) {
                    int _id = dropList1[_i].rewardItemId;
                    int _num = dropList1[_i].rewardNum;
                    rewardList.Add(new EquipmentInfo(_id, _num, EquipmentBelongTo.PREVIEW));
                }
            }
        }
    }

    public int DungeonSweep {
        get {
            return RefDate == null ? 0 : RefDate.dungeonSweep;
        }
    }

    public int TrialSweep {
        get {
            return RefDate == null ? 0 : RefDate.trialSweep;
        }
    }
    protected VIPexpRef RefDate {
        get {
            return refDate;
        }
    }

    public int VipID
    {
        get
        {
            // Needs the vip_rewards_list constructor, because the config constructor leaves
            // serverData unset.
            return (int)serverData.vip_rewards_id;
        }
    }

}
