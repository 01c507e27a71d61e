/*
 * Fills one reward row for a boxing club config entry: a name label, up to four item previews, and
 * one of three pick buttons. FillInfo first hides all item slots. It then picks the button from
 * the reward state held by GameCenter.boxingClubMng and fills the slots from the config's
 * firstReward drop list. The config id is stored as the pickable button's parameter, and
 * OnClickPick reads it back to request the reward.
 */
using UnityEngine;
using System.Collections.Generic;

public class BoxingClubFRwardSingle : MonoBehaviour {

    public UILabel labelNumLabel;
    /// <summary>
    /// Sized from MAX_ITEM_NUM; ResetPanel and UpdateItems use slots 0 to 3, so the inspector array
    /// needs at least that many entries.
    /// </summary>
    public ItemUI[] itemUIs = new ItemUI[MAX_ITEM_NUM];

    public GameObject canPickBtn;
    public GameObject pickedBtn;
    public GameObject cantPickBtn;

    #region Constant
    private const int MAX_ITEM_NUM = 4;

    #endregion


    void Awake()
    {

        UIEventListener.Get(canPickBtn).onClick = OnClickPick;
    }

    

    public void FillInfo(BoxingClubRef _cfg)
    {
        ResetPanel();

        labelNumLabel.text = _cfg.boxName;

        UpdateBtnState(_cfg);

        UpdateItems(_cfg);



    }
#region  状态数据
    private void UpdateBtnState(BoxingClubRef _cfg)
    {
        BoxingClubInfo clubinfo = GameCenter.boxingClubMng.BoxClubInfo;
        // Without club data the buttons keep their earlier state; only the item slots have been
        // reset.
        if (clubinfo==null)
        {
            return;
        }

        if (clubinfo.HaveReward(_cfg.id))
        {
            int stat = clubinfo.GetRewardStat(_cfg.id);
            // State 1 means the reward can be picked and 0 means it was already picked. Any other
            // state only logs a warning and leaves the buttons as they were.
            if (stat==1)
            {
                canPickBtn.SetActive(true);
                pickedBtn.SetActive(false);
                cantPickBtn.SetActive(false);
                // The id is only set here, where canPickBtn is the visible button, so the cast in
                // OnClickPick reads this id.
                UIEventListener.Get(canPickBtn).parameter = _cfg.id;
            }
            else if (stat==0)
            {
                canPickBtn.SetActive(false);
                pickedBtn.SetActive(true);
                cantPickBtn.SetActive(false);
            }
            else
            {
                Debug.LogWarning("Reward State Error!");
            }

        }
        else
        {
            canPickBtn.SetActive(false);
            pickedBtn.SetActive(false);
            cantPickBtn.SetActive(true);
        }


    }
#endregion


    private void UpdateItems(BoxingClubRef _cfg)
    {
        List<DropContentRef> reflist= ConfigMng.Instance.GetDropItemListByDropId(_cfg.firstReward);
        if (reflist==null)
        {
            Debug.LogWarning("Drop Id Is not Exist ! id :" + _cfg.firstReward);
            return;
        }

        int index = 0;
        for (int i = 0; i < reflist.Count; i++)
        {
            EquipmentInfo tempInfo = new EquipmentInfo(reflist[i].rewardItemId,
                reflist[i].rewardNum, EquipmentBelongTo.PREVIEW);
            // Items for another profession are skipped and do not take a slot; NeedProf 0 matches
            // every profession.
            if (tempInfo.NeedProf == GameCenter.mainPlayerMng.MainPlayerInfo.Prof || tempInfo.NeedProf == 0)
            {
                // For example, with five matching drops, slots 0 to 3 are filled, and the fifth
                // logs a warning and stops the loop.
                if (index >= MAX_ITEM_NUM)
                {
                    Debug.LogWarning("Drop Too More ,Max Item: " + MAX_ITEM_NUM);
                    return;
                }
                itemUIs[index].FillInfo(tempInfo);
                itemUIs[index].gameObject.SetActive(true);
                index++;
            }
        }
    }

    private void ResetPanel()
    {
        for (int i = 0; i < MAX_ITEM_NUM; i++)
        {
            itemUIs[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 领取奖励
    /// </summary>
    private void OnClickPick(GameObject obj)
    {
        int id = (int)UIEventListener.Get(obj).parameter;

        GameCenter.boxingClubMng.C2S_ClimbTowerFirstReward(id);
    }
}
