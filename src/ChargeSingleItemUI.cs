/*
 * Shows one single-recharge tier row. SetData takes a network record and fills the tier label from
 * a text-replace config and the remaining-count label. It then picks which of the receive and
 * already-received buttons to show from get_times, pick_times and max_times, rebuilds the reward
 * icons, and binds the receive button to send the tier type and rewards to the recharge reward
 * manager. Icon cards are kept in itemsItemUI across calls, so repeated SetData calls refill them
 * instead of creating new ones.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChargeSingleItemUI : MonoBehaviour
{
    public UILabel diamondNum;
    public UILabel buyTimeNum;
    public GameObject receiveBtn;
    public GameObject hasBtn;
    public UIGrid itemGrid;

    protected SingleRechargeInfo curSingleRechargeInfo { get { return GameCenter.rechargeRewardMng.CurSingleRechargeInfo; } }
    /// <summary>
    /// Keys are only ever added as the loop index i in order, so they stay contiguous from 0, which
    /// HideItems relies on when it indexes by count.
    /// </summary>
    Dictionary<int, ItemUI> itemsItemUI = new Dictionary<int, ItemUI>();

    /// <summary>
    /// The same list instance is captured by the receive click handler, so a click sends whatever
    /// the latest SetData put here.
    /// </summary>
    private List<EquipmentInfo> rewardList = new List<EquipmentInfo>();

    public void SetData(st.net.NetBase.single_des _info)
    {
        if (_info == null) return;
        if (diamondNum != null)
        {
            TextReplaceConfigRef textOut = ConfigMng.Instance.GetTextReplaceConfigRef((int)RewardRechargeTextReplaceConfig.SINGLE_RECHARGE_CAN_GET);
            if (textOut != null)
            {
                // The config text's "#0#" placeholder is replaced by the tier type; for example a
                // text "Top up #0#" with type 300 becomes "[b]Top up 300".
                diamondNum.text = "[b]" + textOut.textReplace.Replace("#0#", _info.type.ToString());
            }
        }
        if (buyTimeNum != null)
        {
            // Shows remaining over maximum; max_times 3 and get_times 1 give "[b]2/3".
            buyTimeNum.text = "[b]" + (_info.max_times - _info.get_times) + "/" + _info.max_times;
        }
        // With get_times 0 both buttons hide; any unclaimed count (get_times > pick_times) shows
        // receive; at the maximum with everything claimed only hasBtn shows. For example max 3,
        // get 2, pick 1 shows receive, while max 3, get 2, pick 2 shows neither.
        if (_info.get_times == 0)
        {
            if (receiveBtn != null)
                receiveBtn.SetActive(false);
            if (hasBtn != null)
                hasBtn.SetActive(false);
        }
        else if (_info.get_times < _info.max_times)
        {
            if (_info.get_times > _info.pick_times)
            {
                if (receiveBtn != null)
                    receiveBtn.SetActive(true);
                if (hasBtn != null)
                    hasBtn.SetActive(false);
            }
            else
            {
                if (receiveBtn != null)
                    receiveBtn.SetActive(false);
                if (hasBtn != null)
                    hasBtn.SetActive(false);
            }
        }
        else if (_info.get_times == _info.max_times)
        {
            if (_info.get_times > _info.pick_times)
            {
                if (receiveBtn != null)
                    receiveBtn.SetActive(true);
                if (hasBtn != null)
                    hasBtn.SetActive(false);
            }
            else
            {
                if (receiveBtn != null)
                    receiveBtn.SetActive(false);
                if (hasBtn != null)
                    hasBtn.SetActive(true);
            }
        }
        rewardList.Clear();
        // Hiding every card first means that, when this record has fewer products than a previous
        // one, the surplus cards stay hidden.
        HideItems();
        for (int i = 0; i < _info.products.Count; i++)
        {
            // Rewards are built as preview items from the product id and count.
            rewardList.Add(new EquipmentInfo((int)_info.products[i].item_id, (int)_info.products[i].item_num, EquipmentBelongTo.PREVIEW));
        }
        for (int i = 0; i < rewardList.Count; ++i)
        {
            EquipmentInfo itemInfo = rewardList[i];
            // Icons are keyed by position; existing ones are refilled and shown again on each call,
            // and any beyond the current reward count stay hidden.
            if (!itemsItemUI.ContainsKey(i))
            {
                ItemUI card = ItemUI.CreatNew(itemGrid.transform, Vector3.zero, Vector3.one, true);
                card.FillInfo(itemInfo);
                itemsItemUI.Add(i, card);
            }
            else
            {
                itemsItemUI[i].FillInfo(itemInfo);
                itemsItemUI[i].gameObject.SetActive(true);
            }
            if (itemGrid != null)
            {
                itemGrid.Reposition();
            }
        }
        // Assigning onClick replaces the handler from any earlier call, so only the latest
        // record's type and rewards are sent.
        UIEventListener.Get(receiveBtn.gameObject).onClick = (GameObject x) =>
        {
            GameCenter.rechargeRewardMng.C2S_RequestReceiveSingleReward((int)_info.type, rewardList);
        };
    }

    void HideItems()
    {
        // Indexing by 0..Count-1 matches the contiguous keys added in SetData.
        for (int i = 0; i < itemsItemUI.Count; i++)
        {
            if (itemsItemUI[i] != null)
            {
                itemsItemUI[i].gameObject.SetActive(false);
            }
        }
    }
}
