/*
 * Fills one rank row from an AllRechargeRankData: the rank text, the money, the role name and two
 * strips of reward icons built from info.items and info.itemsAll. Each strip turns its entries
 * into preview EquipmentInfo objects, then creates ItemUI icons under its own grid, keyed by
 * position. The rank window creates one row per entry and calls BagSetData again when it reuses a
 * row.
 */
using UnityEngine;
using System.Collections.Generic;

public class AllRechargeRankUI : MonoBehaviour
{
    //目录
    public UILabel rankLab;

    public UILabel moneyLab;

    public UILabel nameLab;

    public UIGrid itemGrid;

    public UIGrid itemGridAll;

    //奖励显示
    private Dictionary<int, ItemUI> itemui = new Dictionary<int, ItemUI>();

    //奖励内容
    private List<EquipmentInfo> rewardList = new List<EquipmentInfo>();

    //奖励显示
    private Dictionary<int, ItemUI> itemuiAll = new Dictionary<int, ItemUI>();

    //奖励内容
    private List<EquipmentInfo> rewardListAll = new List<EquipmentInfo>();

    public void BagSetData(AllRechargeRankData info)
    {
        if (info != null)
        {
            if (rankLab != null)
            {
                rankLab.text = info.rank;
            }
            if (moneyLab != null)
            {
                moneyLab.text = info.money.ToString();
            }
            if (nameLab != null)
            {
                nameLab.text = info.roleName;
                // The name shows only while indexId is 10 or less; e.g. indexId 10 keeps the label
                // visible, and indexId 11 hides it.
                if (info.indexId > 10)
                {
                    nameLab.gameObject.SetActive(false);
                }
                else
                {
                    nameLab.gameObject.SetActive(true);
                }
            }

            // The list is cleared first so that each call rebuilds it from info instead of
            // appending to the entries from the previous call.
            rewardList.Clear();
            for (int i = 0; i < info.items.Count; i++)
            {
                rewardList.Add(new EquipmentInfo(info.items[i].eid, info.items[i].count, EquipmentBelongTo.PREVIEW));
            }

            for (int i = 0; i < rewardList.Count; i++)
            {
                EquipmentInfo equipInfo = rewardList[i];
                // An icon is created and filled only the first time slot i is reached; on later
                // calls the slot keeps the ItemUI it already holds.
                if (!itemui.ContainsKey(i))
                {
                    ItemUI item = ItemUI.CreatNew(itemGrid.transform, Vector3.zero, Vector3.one, true);
                    item.FillInfo(equipInfo);
                    itemui.Add(i, item);
                }

                if (itemGrid != null)
                {
                    itemGrid.Reposition();
                }
            }

            rewardListAll.Clear();
            for (int i = 0; i < info.itemsAll.Count; i++)
            {
                rewardListAll.Add(new EquipmentInfo(info.itemsAll[i].eid, info.itemsAll[i].count, EquipmentBelongTo.PREVIEW));
            }

            for (int i = 0; i < rewardListAll.Count; i++)
            {
                EquipmentInfo equipInfo = rewardListAll[i];
                if (!itemuiAll.ContainsKey(i))
                {
                    ItemUI item = ItemUI.CreatNew(itemGridAll.transform, Vector3.zero, Vector3.one, true);
                    item.FillInfo(equipInfo);
                    itemuiAll.Add(i, item);
                }

                if (itemGridAll != null)
                {
                    itemGridAll.Reposition();
                }
            }

        }
    }
}
