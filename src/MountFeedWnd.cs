/*
 * Feeds the current mount and shows its growth. Awake caches CurMountInfo, hooks a press handler
 * on feedBtn and a click handler on feedTenBtn, and hides the crit marker. Refresh fills the
 * property list, the exp bar and the exp label. It then calls SetBaseMount, which shows the feed
 * item and its count, the name, level and model preview, and swaps the feed buttons for a
 * max-level marker when the level reaches a config threshold. Feeding sends C2S_FeedMount with 1
 * or 10, opening quick buy first when no feed item is held. OnBeFeeded reruns Refresh, and
 * OnFeedCritEvent plays the crit marker's tween.
 */
using UnityEngine;
using System.Collections.Generic;

public class MountFeedWnd : SubWnd
{
    #region Member
    public PropUpUIContainer propFather;
    public UIButton feedBtn;
    public UIButton feedTenBtn;
    public GameObject maxLevObj;
    public UISliderChange expSlider;
    public UILabel expLab;
    public UILabel levelLab;
    public UIExGrid itemUIFather;
    public UILabel feedItemLab;
    public UILabel foodNum;
    public UILabel nameLab;
    public UITexture modelTexture;
    public GameObject critObj;
    /// <summary>
    /// Repeats the feed-one action for as long as feedBtn is held down.
    /// </summary>
    public ButtonLongPress longPress;
    protected ItemUI itemUI;

    protected MountInfo curMountInfo;

    /// <summary>
    /// Mount id sent by ClickChange.
    /// </summary>
    protected int changeId;
    #endregion

    #region Function

    protected void Awake()
    {
        if (propFather == null)
        {
            Debug.LogError("propFather 预制引用为空");
        }

        if (feedBtn == null)
        {
            Debug.LogError("feedBtn 预制引用为空");
        }

        if (feedTenBtn == null)
        {
            Debug.LogError("feedTenBtn 预制引用为空");
        }

        if (expSlider == null)
        {
            Debug.LogError("expSlider 预制引用为空");
        }

        if (expLab == null)
        {
            Debug.LogError("expLab 预制引用为空");
        }

        if (levelLab == null)
        {
            Debug.LogError("levelLab 预制引用为空");
        }

        if (itemUIFather == null)
        {
            Debug.LogError("itemUIFather 预制引用为空");
        }

        if (feedItemLab == null)
        {
            Debug.LogError("feedItemLab 预制引用为空");
        }

        if (foodNum == null)
        {
            Debug.LogError("foodNum 预制引用为空");
        }

        if (nameLab == null)
        {
            Debug.LogError("nameLab 预制引用为空");
        }

        if (modelTexture == null)
        {
            Debug.LogError("modelTexture 预制引用为空");
        }

        if (critObj == null)
        {
            Debug.LogError("critObj 预制引用为空");
        }

        curMountInfo = GameCenter.mountMng.CurMountInfo;
        if (curMountInfo == null)
        {
            Debug.LogError("当前curMountInfo数据引用为空");
        }

        if (feedBtn != null)
        {
            // This is onPress rather than onClick, so ClickFeed gets both press (true) and release
            // (false), which drives hold-to-feed.
            UIEventListener.Get(feedBtn.gameObject).onPress = ClickFeed;
        }

        if (feedTenBtn != null)
        {
            UIEventListener.Get(feedTenBtn.gameObject).onClick = ClickFeedTen;
        }

        if (critObj != null)
        {
            // The crit marker starts hidden; ShowCritObj shows it and CloseCritObj hides it again.
            critObj.SetActive(false);
        }
    }


    protected override void OnOpen()
    {
        base.OnOpen();
        Refresh();
    }

    protected override void OnClose()
    {
        base.OnClose();
        if (modelTexture != null)
        {
            if (GameCenter.cameraMng != null && GameCenter.cameraMng.previewCamera != null)
                GameCenter.cameraMng.previewCamera.targetTexture = null;
            modelTexture.mainTexture = null;
        }
        GameCenter.previewManager.ClearModel();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            if (curMountInfo != null)
            {
                curMountInfo.OnBeFeeded += Refresh;
                curMountInfo.OnFeedCritEvent += ShowCritObj;
            }
        }
        else
        {
            if (curMountInfo != null)
            {
                curMountInfo.OnBeFeeded -= Refresh;
                curMountInfo.OnFeedCritEvent -= ShowCritObj;
            }
        }
    }

    void OnDisable()
    {
        if (curMountInfo != null)
        {
            curMountInfo.OnBeFeeded -= Refresh;
            curMountInfo.OnFeedCritEvent -= ShowCritObj;
        }
    }

    void Refresh()
    {
        if (curMountInfo != null)
        {
            List<ProperSinger> props = new List<ProperSinger>();
            // Property rows follow the dictionary's enumeration order.
            foreach (var item in curMountInfo.PropDic.Values)
            {
                props.Add(item);
            }
            if (propFather != null)
            {
                propFather.AddProperty(props);
            }
            if (expSlider != null)
            {
                // The float cast avoids integer division; for example, 30 of 120 gives 0.25. A
                // need of 0 yields Infinity or NaN rather than an exception.
                expSlider.SetSliderValue(curMountInfo.curExp / (float)curMountInfo.CurLevelNeedExp);
                expSlider.MoveTime = 0.2f;
            }
            if (expLab != null)
            {
                expLab.text = "[b]" + curMountInfo.curExp + "/" + curMountInfo.CurLevelNeedExp;
            }

            SetBaseMount();
        }
    }

    void SetBaseMount()
    {
        if (itemUIFather != null)
        {
            // This per-ID count only drives the gray icon below; the label uses the per-type count
            // of eqInfo.EID instead.
            int number = GameCenter.inventoryMng.GetNumberByID(curMountInfo.FeedID);

            EquipmentInfo eqInfo = new EquipmentInfo(curMountInfo.FeedID, EquipmentBelongTo.PREVIEW);
            if (itemUI == null)
            {
                ItemUI eqUI = ItemUI.CreatNew(itemUIFather, 1, null);
                eqUI.FillInfo(eqInfo);
                itemUI = eqUI;
            }
            else
            {
                itemUI.FillInfo(eqInfo);
            }
            // The icon is grayed when none are held; this method does not set it back to normal.
            if (number == 0)
            {
                itemUI.itemIcon.IsGray = UISpriteEx.ColorGray.Gray;
            }

            int itemNum = GameCenter.inventoryMng.GetNumberByType(eqInfo.EID);

            if (feedItemLab != null)
            {
                feedItemLab.text = "[b]" + eqInfo.ItemName;
            }

            if (foodNum != null)
            {
                // The required count is fixed at "/1" because each feed press uses one item.
                foodNum.text = "[b]" + "[EECA34FF]" + itemNum + "[-]" + "[B7D3DDFF]" + "/" + "1" + "[-]";
            }

            if (nameLab != null)
            {
                nameLab.text = "[b]" + curMountInfo.Name;
            }

            if (levelLab != null)
            {
                levelLab.text = "[b]" + curMountInfo.Level;
            }

            if (modelTexture != null)
                GameCenter.previewManager.TryPreviewMount(curMountInfo, modelTexture, ActorAnimFSM.EventType.Idle);

        }

        // This runs even when itemUIFather is null. If the parameter is missing, the buttons and
        // marker keep whatever state they already had.
        ParaConfigRef f = ConfigMng.Instance.GetParaRef(943);

        if (f != null)
        {
            // For example, with val 50, a level-50 mount hides both feed buttons and shows
            // maxLevObj.
            if (curMountInfo.Level >= f.val)
            {
                if (maxLevObj != null)
                    maxLevObj.SetActive(true);

                if (feedBtn != null)
                    feedBtn.gameObject.SetActive(false);

                if (feedTenBtn != null)
                    feedTenBtn.gameObject.SetActive(false);
            }
            else
            {
                if (maxLevObj != null)
                    maxLevObj.SetActive(false);

                if (feedBtn != null)
                    feedBtn.gameObject.SetActive(true);

                if (feedTenBtn != null)
                    feedTenBtn.gameObject.SetActive(true);
            }
        }
    }

    void ClickFeed(GameObject go, bool _state)
    {
        if (_state)
        {
            if (curMountInfo != null)
            {
                // Feeding is refused unless the player's level is above the mount's level: player
                // 40 with mount 40 shows message 13, while player 41 may feed.
                if (GameCenter.mainPlayerMng.MainPlayerInfo.Level <= curMountInfo.Level)
                {
                    GameCenter.messageMng.AddClientMsg(13);
                }
                else
                {
                    if (longPress != null)
                    {
                        // The callback is replaced on every press. Each time it fires it re-checks
                        // stock, so every repeat either opens quick buy or sends one feed.
                        longPress.OnPressEvent = () =>
                        {
                            if (GameCenter.inventoryMng.GetNumberByType(curMountInfo.FeedID) < 1)  //数量不足，打开快速购买界面
                            {
                                // The quick-buy window is preset to one item, and its callback
                                // sends the feed after the purchase.
                                GameCenter.messageMng.OpenQuickBuyUI(new EquipmentInfo(curMountInfo.FeedID, 1, EquipmentBelongTo.PREVIEW), () =>
                                {
                                    GameCenter.mountMng.C2S_FeedMount(1);
                                });

                            }
                            else
                            {
                                GameCenter.mountMng.C2S_FeedMount(1);
                            }

                        };
                        longPress.OnLongPressBtn();
                    }
                }
            }
        }
        else
        {
            // Releasing the button stops the repeats started by OnLongPressBtn.
            longPress.StopPress();
        }
    }

    void ClickFeedTen(GameObject go)
    {
        if (curMountInfo != null)
        {
            if (GameCenter.mainPlayerMng.MainPlayerInfo.Level <= curMountInfo.Level)
            {
                GameCenter.messageMng.AddClientMsg(13);
            }
            else
            {
                // The check is below 1 even for ten feeds, so with 3 held the request for 10 is
                // sent directly.
                if (GameCenter.inventoryMng.GetNumberByType(curMountInfo.FeedID) < 1)  //数量不足，打开快速购买界面
                {
                    // The quick-buy window is preset to ten items, matching the batch.
                    GameCenter.messageMng.OpenQuickBuyUI(new EquipmentInfo(curMountInfo.FeedID, 10, EquipmentBelongTo.PREVIEW), () =>
                    {
                        GameCenter.mountMng.C2S_FeedMount(10);
                    });

                }
                else
                {
                    GameCenter.mountMng.C2S_FeedMount(10);
                }
            }
        }
    }
    void ShowCritObj()
    {
        if (critObj != null)
        {
            critObj.SetActive(true);
            // UIPlayTween is added if missing, then played forward each time a crit arrives.
            UIPlayTween uiPlay = critObj.GetComponent<UIPlayTween>();
            if (uiPlay == null)
            {
                uiPlay = critObj.AddComponent<UIPlayTween>();
            }
            uiPlay.Play(true);
        }
    }

    void ClickChange(GameObject go)
    {
        GameCenter.mountMng.C2S_ChangeMount(changeId);
    }

    public void CancelChange()
    {
        // Sending 0 instead of a mount id is how the change is cancelled.
        GameCenter.mountMng.C2S_ChangeMount(0);
    }

    public void CloseCritObj()
    {
        if (critObj != null)
        {
            critObj.SetActive(false);
        }
    }
    #endregion
}
