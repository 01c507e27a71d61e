/*
 * A reward popup that lists inventoryMng.randomChestList in a container. The static rewardType
 * decides the button: RandomChest or None sets text 20 and makes the button just release the
 * window. SearchTreasure makes the button release the window and reopen the search-treasure window
 * if the hunt is still going. While enabled, item-detail updates go to the container's selected
 * item, and search-treasure updates relabel the button whatever rewardType is.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShowBoxRewardUI : GUIBase 
{
    public enum ShowBoxRewardType
    {
        None,
        RandomChest,
        SearchTreasure,
    }

    /// <summary>
    /// Static, so the caller must set it before the window is enabled; it keeps its value between
    /// openings.
    /// </summary>
    public static ShowBoxRewardType rewardType;

    public ItemUIContainer container;

    public UIButton btn;
    public UILabel btnLabel;

    public GameObject effect;

    void Awake()
    {
        mutualExclusion = false;
        layer = GUIZLayer.COVER;
        // A fixed local position, applied once when the window wakes.
        gameObject.transform.localPosition = new Vector3(-11, 57, -40);
    }
    void OnEnable()
    {
        GameCenter.inventoryMng.OnUpdateDetailItem += GetItemDetailData;
        GameCenter.searchTreasureMng.UpdataSearchTreasureInfoEvent += RefreshAlongServer;

        // Runs after the handlers are attached, so updates arriving during or after the first fill
        // are not missed.
        ShowBoxReward();
    }

    void OnDisable()
    {
        GameCenter.inventoryMng.OnUpdateDetailItem -= GetItemDetailData;
        GameCenter.searchTreasureMng.UpdataSearchTreasureInfoEvent -= RefreshAlongServer;
    }
    protected void GetItemDetailData(EquipmentInfo _info)
    {
        container.SelectItemUI.GetItemDetailData(_info);
    }

    public void ShowBoxReward()
    {
        switch(rewardType)
        {
            // None falls through to the RandomChest case.
            case ShowBoxRewardType.None:
            case ShowBoxRewardType.RandomChest:
                ShowBoxRewardWithRandomChest();

                TextReplaceConfigRef configRef = ConfigMng.Instance.GetTextReplaceConfigRef(20);
                if (configRef != null)
                {
                    btnLabel.text = configRef.textReplace;
                }

                UIEventListener.Get(btn.gameObject).onClick = CloseThisUI;
                break;
            // The label is not set here; it keeps its previous text until RefreshAlongServer runs.
            case ShowBoxRewardType.SearchTreasure:
                ShowBoxRewardWithSearchTreature();
                UIEventListener.Get(btn.gameObject).onClick = GotoSearchTreasureWnd;
                break;
        }
    }

    public void CloseThisUI(GameObject _obj)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.RANDOMCHESTBOX);
    }

    /// <summary>
    /// 宝箱
    /// </summary>
    public void ShowBoxRewardWithRandomChest()
    {
        List<EquipmentInfo> randomChestList = GameCenter.inventoryMng.randomChestList;
        if (randomChestList != null)
        {
            container.RefreshItems(randomChestList, 5, randomChestList.Count);
        }
    }

    /// <summary>
    /// 寻宝
    /// </summary>
    public void ShowBoxRewardWithSearchTreature()
    {
        List<EquipmentInfo> randomChestList = GameCenter.inventoryMng.randomChestList;
        if (randomChestList != null)
        {
            container.RefreshItems(randomChestList, 5, randomChestList.Count);
        }

    }

    /// <summary>
    /// Label text 20 is used when the hunt has ended or none is left and text 21 while it goes
    /// on; the label is left unchanged if either text is missing.
    /// </summary>
    protected void RefreshAlongServer()
    {
        TextReplaceConfigRef configRef1 = ConfigMng.Instance.GetTextReplaceConfigRef(20);
        TextReplaceConfigRef configRef2 = ConfigMng.Instance.GetTextReplaceConfigRef(21);
        
        if(configRef1 != null && configRef2 != null)
        {
            btnLabel.text = GameCenter.searchTreasureMng.curAdventureInfo == null || GameCenter.searchTreasureMng.curAdventureInfo.isEnd ? configRef1.textReplace : configRef2.textReplace;
        }

    }

    public void GotoSearchTreasureWnd(GameObject _obj)
    {
        // The popup is released first. The search-treasure window opens only when an adventure
        // exists and has not ended; otherwise the popup just closes.
        GameCenter.uIMng.ReleaseGUI(GUIType.RANDOMCHESTBOX);

        if (GameCenter.searchTreasureMng.curAdventureInfo != null && !GameCenter.searchTreasureMng.curAdventureInfo.isEnd)
            GameCenter.uIMng.SwitchToUI(GUIType.SEARCHTREASURE);
    }
}
