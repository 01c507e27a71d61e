/*
 * Describes one recharge reward tier with its neighbouring tier ids, required value and drop id.
 * Setting PlayerProf fills rewardList with preview items from the drop config for that profession,
 * so dropContentId must be set before PlayerProf.
 */
using System.Collections.Generic;
using UnityEngine;

public class RechargeRewardInfoBase
{
    public int id;
    public int preId;
    public int nextId;
    public int needValue;
    public ChargeRewardType chargeRewardType;
    public int dropContentId;
    public string des;
    public List<EquipmentInfo> rewardList;
    public ChargeRewardState chargeRewardState;


    public RechargeRewardInfoBase()
    {
        rewardList = new List<EquipmentInfo>();
        chargeRewardState = ChargeRewardState.CanNotGet;
    }

    public int PlayerProf
    {
        set
        {
            int prof = value;

            List<DropContentRef> dropContentList = ConfigMng.Instance.GetDropItemListByDropId(dropContentId);

            List<DropContentRef> dropContentListTemp = null;

            if (dropContentList != null)
            {
                dropContentListTemp = dropContentList.FindAll((DropContentRef temp) =>
                {
                    // Keeps entries whose first required profession equals prof or is 0, and drops
                    // entries with an empty profNeededList. Example: prof 2 with lists [2], [0],
                    // [1], [] keeps the first two.
                    return temp.profNeededList.Count > 0 && (temp.profNeededList[0] == prof || temp.profNeededList[0] == 0);
                });
            }
            else
            {
                Debug.LogError("掉落表中找不到：" + dropContentId + " 的掉落id配置。");
            }


            if (dropContentListTemp != null)
            {
                // Items are appended rather than replaced, so setting PlayerProf twice duplicates
                // the rewards.
                for (int i = 0; i < dropContentListTemp.Count; i++)
                {
                    int id = dropContentListTemp[i].rewardItemId;
                    int num = dropContentListTemp[i].rewardNum;

                    rewardList.Add(new EquipmentInfo(id, num, EquipmentBelongTo.PREVIEW));
                }
            }
        }
    }

    public string Des
    {
        get
        {
            return des;
        }
    }
}
