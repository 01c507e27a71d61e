/*
 * Shows and upgrades the current mount's equipment. Awake caches CurMountInfo and wires the
 * upgrade button. OnOpen builds the slot list and renders the mount model into modelTexture.
 * RefreshEq creates or updates one MountEqItem per slot and selects one. That runs SelectItem,
 * which fills the current and next property columns, and then RefreshBase, which shows the upgrade
 * material and caches its count. UpgradeEq relies on equipRef and itemNum from that selection
 * before it sends the request. While events are bound, each OnEqChangeEvent reruns RefreshEq with
 * the changed slot index.
 */
using UnityEngine;
using System.Collections.Generic;

public class MountEqWnd : SubWnd
{
    #region Member
    public UILabel eqNameLab;
    public GameObject upObj;
    public GameObject maxLevObj;
    public UIExGrid itemUIFather;
    public UILabel materialLab;
    public UIButton upGradeBtn;
    public UIExGrid uiFather;
    public PropUpUIContainer propUIFather;
    public UITexture modelTexture;
    protected ItemUI itemUIForMaterial;
    /// <summary>
    /// Keyed by slot index; each item is created once and refilled on later refreshes.
    /// </summary>
    protected Dictionary<int, MountEqItem> allItems = new Dictionary<int, MountEqItem>();
    protected MountInfo curMountInfo;
    /// <summary>
    /// Config of the selected slot; it stays null until a slot is selected, and UpgradeEq does
    /// nothing while it is null.
    /// </summary>
    protected MountequipRef equipRef;
    /// <summary>
    /// Material count cached by RefreshBase and compared with the requirement in UpgradeEq.
    /// </summary>
    protected int itemNum;
    /// <summary>
    /// On the first refresh, slot 0 is clicked; on later refreshes, the slot that changed is
    /// reselected.
    /// </summary>
    protected bool firstOpen = true;
    #endregion

    #region Function
    void Awake()
    {
        if (uiFather == null)
        {
            Debug.LogError("uiFather 预制引用为空");
        }

        if (modelTexture == null)
        {
            Debug.LogError("modelTexture 预制引用为空");
        }

        if (upObj == null)
        {
            Debug.LogError("upObj 预制引用为空");
        }

        if (maxLevObj == null)
        {
            Debug.LogError("maxLevObj 预制引用为空");
        }

        if (itemUIFather == null)
        {
            Debug.LogError("itemUIFather 预制引用为空");
        }

        if (materialLab == null)
        {
            Debug.LogError("materialLab 预制引用为空");
        }

        if (upGradeBtn == null)
        {
            Debug.LogError("upGradeBtn 预制引用为空");
        }

        if (propUIFather == null)
        {
            Debug.LogError("propUIFather 预制引用为空");
        }

        // The reference is captured once, so the window keeps this object even if the manager
        // later replaces CurMountInfo.
        curMountInfo = GameCenter.mountMng.CurMountInfo;

        if (upGradeBtn != null)
        {
            UIEventListener.Get(upGradeBtn.gameObject).onClick = UpgradeEq;
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // The index only matters after the first open; the first refresh always selects slot 0.
        RefreshEq(0);
        if (modelTexture != null)
            GameCenter.previewManager.TryPreviewMount(curMountInfo, modelTexture, ActorAnimFSM.EventType.Idle);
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
                curMountInfo.OnEqChangeEvent += RefreshEq;
            }
        }
        else
        {
            if (curMountInfo != null)
            {
                curMountInfo.OnEqChangeEvent -= RefreshEq;
            }
        }
    }

    /// <summary>
    /// Unsubscribing again is harmless, because removing a handler that is not in the delegate list
    /// does nothing.
    /// </summary>
    void OnDisable()
    {
        if (curMountInfo != null)
        {
            curMountInfo.OnEqChangeEvent -= RefreshEq;
        }
    }

    void RefreshEq(int _index)
    {
        if (uiFather != null)
        {
            if (curMountInfo != null)
            {
                // The int loop index is cast to MountEqPosition, so this expects EqDic keys to run
                // from 0 to Count-1.
                for (int i = 0; i < curMountInfo.EqDic.Count; i++)
                {
                    if (!allItems.ContainsKey(i))
                    {
                        MountEqItem ui = MountEqItem.CreateNew(uiFather.transform);
                        ui.SetData(curMountInfo.EqDic[(MountEqPosition)i], SelectItem);
                        allItems[i] = ui;
                    }
                    else
                    {
                        allItems[i].SetData(curMountInfo.EqDic[(MountEqPosition)i], SelectItem);
                    }
                }
            }

            uiFather.Reposition();
            if (firstOpen)
            {
                firstOpen = false;
                if (allItems.Count > 0)
                {
                    // Unity's SendMessage runs the first item's OnClick handler rather than
                    // calling SelectItem directly.
                    allItems[0].SendMessage("OnClick", allItems[0]);
                }
            }
            else
            {
                // For example, OnEqChangeEvent(3) reselects slot 3 with its new config, so the
                // panel shows the upgraded values.
                SelectItem(allItems[_index].item, curMountInfo.EqDic[(MountEqPosition)_index]);
            }
        }
    }

    void SelectItem(ItemUI _item, MountequipRef _equipRef)
    {
        bool haveNext = true;

        EquipmentInfo eqInfo = _item.EQInfo;

        if (eqInfo == null)
        {
            // A slot with no equipment info leaves the previous property panel and material
            // display unchanged.
            return;
        }
        List<ProperSinger> curPropertyList = new List<ProperSinger>();
        equipRef = _equipRef;

        MountequipRef nextEqRef = null;
        // A nextEquipment of 0 marks the top tier: the upgrade area is hidden, the max-level
        // marker is shown, and the next-value column stays empty.
        if (_equipRef != null && _equipRef.nextEquipment == 0)
        {
            haveNext = false;
            if (upObj != null)
                upObj.SetActive(false);

            if (maxLevObj != null)
                maxLevObj.SetActive(true);
        }
        else
        {
            if (upObj != null)
                upObj.SetActive(true);

            if (maxLevObj != null)
                maxLevObj.SetActive(false);

            nextEqRef = ConfigMng.Instance.GetMountEqRef(_equipRef.nextEquipment);

            if (nextEqRef == null)
            {
                Debug.LogError("找不到id为：" + _equipRef.nextEquipment + "的坐骑装备配置，坐骑装备表，策划：小明");
            }
        }

        // Property i of the current tier is paired with property i of the next tier; for example,
        // values 5 and 8 display as "5%" and "8%".
        for (int i = 0; i < _equipRef.mountequipPropList.Count; i++)
        {
            ProperSinger p = new ProperSinger();
            p.tag = _equipRef.mountequipPropList[i].tag;
            p.valueOne = _equipRef.mountequipPropList[i].value + "%";

            p.valueTwo = haveNext ? nextEqRef.mountequipPropList[i].value + "%" : string.Empty;

            curPropertyList.Add(p);

        }

        if (propUIFather != null)
        {
            propUIFather.AddPropertyWithString(curPropertyList);
        }

        RefreshBase(_equipRef);
    }

    void RefreshBase(MountequipRef eqRef)
    {
        if (itemUIFather != null && eqRef != null)
        {
            EquipmentInfo eqInfo = new EquipmentInfo(eqRef.upGradeMaterial, EquipmentBelongTo.PREVIEW);

            if (eqInfo != null)
            {
                // The material ItemUI is created under itemUIFather on first use and only refilled
                // afterwards.
                if (itemUIForMaterial == null)
                {
                    ItemUI itemForMaterialUI = ItemUI.CreatNew(itemUIFather, 1, null);
                    itemForMaterialUI.FillInfo(eqInfo);
                    itemUIForMaterial = itemForMaterialUI;
                }
                else
                {
                    itemUIForMaterial.FillInfo(eqInfo);
                }

                itemNum = GameCenter.inventoryMng.GetNumberByType(eqRef.upGradeMaterial);

                // The color tag depends on whether the owned count meets the requirement: holding
                // 3 of 5 picks the second tag, and 5 of 5 picks the first.
                string c = itemNum >= eqRef.number ? "[13ef13]" : "[ef3313]";

                if (materialLab != null)
                {
                    // Shows a bold item name, the colored owned count, then "/required".
                    materialLab.text = "[b]" + eqInfo.ItemName + c + itemNum + "[-]" + "[13ef13]" +
                        "/" + eqRef.number;
                }
            }
        }
    }

    void UpgradeEq(GameObject go)
    {
        if (equipRef != null)
        {
            // Uses the count cached by the last RefreshBase; when it is short, client message 110
            // is shown and no request is sent.
            if (itemNum < equipRef.number)
            {
                GameCenter.messageMng.AddClientMsg(110);
            }
            else
            {
                // Sends the selected config id; the display updates when the resulting
                // OnEqChangeEvent fires.
                GameCenter.mountMng.C2S_UpgradeEQ(equipRef.id);
            }
        }

    }
    #endregion
}
