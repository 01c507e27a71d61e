/*
 * Shows the main player's name, fight value and equipped items, renders a 3D preview of the player
 * into a texture, and has a panel for military rank properties. Awake stores the player's actor
 * info and the current equipment selection. HandEvent ties backpack, base-stat and cosmetic events
 * to the matching refresh methods while the window is bound, and removes the same handlers when it
 * is unbound. OnOpen redraws the labels and slots, sets item tooltips and looks up the rank config
 * that ShowMilitary reads later. Equipment slots map to array entries by slot value minus one.
 */
using XLua;
using System.Collections.Generic;
using UnityEngine;

public class PropertyWnd : GUIBase {
    public UILabel nameLable;
    public UILabel fightLable;
    public UITexture dressingRoomTexture;
    /// <summary>
    /// Indexed by EquipSlot value minus one, so slot 1 fills element 0. RefreshEquipment and
    /// SetSelect both depend on this order.
    /// </summary>
    public ItemUI[] equipItems;
    public UnityEngine.GameObject suitShowBtn;
    public SuitTip suitTip;
    public UnityEngine.GameObject achieveShowBtn;
    public AchieveShowTip achieveShowTip;
    public UnityEngine.GameObject militaryObj;
    public StartTip startTip;
    public UISprite militaryIcon;
    public UILabel militaryNameLab;
    public UILabel militaryPropLab;
    /// <summary>
    /// Set once in Awake from the main player. RefreshCount logs and returns while it is null, and
    /// RefreshPreview skips the preview.
    /// </summary>
    private PlayerBaseInfo curTargetInfo;
    private EquipmentInfo curEquipmentInfo;
    /// <summary>
    /// Looked up on each open from camp and military level. ShowMilitary logs and does nothing
    /// while it is null.
    /// </summary>
    protected MilitaryLevelRef curMilitaryRef;

    [XLua.HotfixAttribute]
    public PropertyWnd() {
    }

    [XLua.HotfixAttribute]
    private void Awake() {
        // The handlers are assigned with =, so they replace any earlier onClick on these buttons.
        if (suitShowBtn != null) {
            UIEventListener.Get(suitShowBtn).onClick = OnClickSuitShow;
        }
        if (achieveShowBtn != null) {
            UIEventListener.Get(achieveShowBtn).onClick = OnClickAchieveShow;
        }
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;
        curTargetInfo = GameCenter.curMainPlayer.actorInfo;
        curEquipmentInfo = GameCenter.inventoryMng.CurSelectEquip;
        // RefreshCount ignores its tag and value arguments, so TOTAL and 0 here just force a full
        // redraw of the name and fight labels.
        RefreshCount(ActorBaseTag.TOTAL, 0, false);
    }

    [XLua.HotfixAttribute]
    protected override void OnOpen() {
        base.OnOpen();
        RefreshCount(ActorBaseTag.TOTAL, 0, false);
        RefreshEquipment();
        // Item tooltips are turned off while a StrengWnd instance exists and turned on otherwise.
        if (GameCenter.uIMng.GetGui<StrengWnd>(string.Empty) != null) {
            SetTip(false);
        } else {
            SetTip(true);
        }
        // The rank panel starts hidden on every open; only ShowMilitary turns it on.
        militaryObj.SetActive(false);
        // Fetched on every open so that a changed camp or military level is picked up. A missing
        // entry is only logged, which leaves curMilitaryRef null for ShowMilitary.
        curMilitaryRef = ConfigMng.Instance.GetMilitary(GameCenter.mainPlayerMng.MainPlayerInfo.Camp, GameCenter.mainPlayerMng.MainPlayerInfo.MilitaryLv);
        if (curMilitaryRef == null) {
            Debug.LogError("找不到阵营为：" + GameCenter.mainPlayerMng.MainPlayerInfo.Camp + ",军衔等级为：" + GameCenter.mainPlayerMng.MainPlayerInfo.MilitaryLv + "的静态配置");
        }
    }

    [XLua.HotfixAttribute]
    protected override void OnClose() {
        base.OnClose();
        // Clearing the camera target and the UI texture stops the preview camera from drawing into
        // this window's texture after it closes.
        if (dressingRoomTexture != null) {
            if (GameCenter.cameraMng.previewCamera != null) {
                GameCenter.cameraMng.previewCamera.targetTexture = null;
            }
            dressingRoomTexture.mainTexture = null;
        }
        GameCenter.previewManager.ClearModel();
        // Removes the LockToggle handlers that SetSelect adds.
        for (int i = 0; i < equipItems.Length; i++) {
            if (equipItems[i] != null) {
                UIEventListener.Get(equipItems[i].gameObject).onClick -= LockToggle;
            }
        }
    }

    [XLua.HotfixAttribute]
    protected override void HandEvent(bool _bind) {
        base.HandEvent(_bind);
        // Each += here has a matching -= below, and both must name the same method groups for
        // removal to work. RefreshPreview runs at bind time so the model shows without waiting for
        // a cosmetic event.
        if (_bind) {
            GameCenter.inventoryMng.OnBackpackUpdate += RefreshEquipment;
            GameCenter.curMainPlayer.actorInfo.OnBaseUpdate += RefreshCount;
            GameCenter.cosmeticMng.OnChangeCosmeticEvent += RefreshPreview;
            GameCenter.cosmeticMng.OnPreviewCosmeticEvent += PreviewCosmetic;
            RefreshPreview();
        } else {
            GameCenter.inventoryMng.OnBackpackUpdate -= RefreshEquipment;
            GameCenter.curMainPlayer.actorInfo.OnBaseUpdate -= RefreshCount;
            GameCenter.cosmeticMng.OnChangeCosmeticEvent -= RefreshPreview;
            GameCenter.cosmeticMng.OnPreviewCosmeticEvent -= PreviewCosmetic;
        }
    }

    [XLua.HotfixAttribute]
    public void SetTip(bool _bool) {
        for (int i = 0; i < equipItems.Length; i++) {
            if (equipItems[i] != null) {
                equipItems[i].ShowTooltip = _bool;
            }
        }
    }

    [XLua.HotfixAttribute]
    private void RefreshPreview() {
        if (curTargetInfo != null && dressingRoomTexture != null) {
            if (GameCenter.cosmeticMng.CurWearCosInfo != null) {
                GameCenter.previewManager.TryPreviewSinglePlayer(curTargetInfo, dressingRoomTexture, GameCenter.cosmeticMng.CurWearCosInfo.ConfigID);
            } else {
                GameCenter.previewManager.TryPreviewSinglePlayer(curTargetInfo, dressingRoomTexture, null, ActorAnimFSM.EventType.Idle);
            }
        }
    }

    [XLua.HotfixAttribute]
    private void PreviewCosmetic(int _configID) {
        GameCenter.previewManager.TryPreviewSinglePlayer(curTargetInfo, dressingRoomTexture, _configID);
    }

    [XLua.HotfixAttribute]
    private void SetSelect() {
        if (curEquipmentInfo != null && GameCenter.inventoryMng.EquipDictionary.ContainsKey(curEquipmentInfo.Slot) && GameCenter.inventoryMng.DifferentEquip(curEquipmentInfo)) {
            // Slot 1 maps to equipItems[0]; for example, slot 3 reads element 2.
            ItemUI slotItem = equipItems[(int)curEquipmentInfo.Slot - 1];
            if (slotItem != null) {
                UIToggle toggle = slotItem.GetComponent<UIToggle>();
                if (toggle != null) {
                    toggle.value = true;
                } else {
                    Debug.LogError("当前装备部位找不到UIToggle的组件");
                }
                slotItem.IsSelecting = true;
            }
        } else {
            GameCenter.inventoryMng.CurSelectEquip = GameCenter.inventoryMng.GetGreatestEquip();
            curEquipmentInfo = GameCenter.inventoryMng.CurSelectEquip;
            if (curEquipmentInfo != null) {
                equipItems[(int)curEquipmentInfo.Slot - 1].GetComponent<UIToggle>().value = true;
            }
        }
        // Removing each handler before adding it keeps exactly one LockToggle and one SelectItem
        // subscription per item, however often SetSelect runs.
        for (int i = 0; i < equipItems.Length; i++) {
            if (equipItems[i] != null) {
                UIEventListener.Get(equipItems[i].gameObject).onClick -= LockToggle;
                UIEventListener.Get(equipItems[i].gameObject).onClick += LockToggle;
                equipItems[i].OnSelectEvent -= SelectItem;
                equipItems[i].OnSelectEvent += SelectItem;
            }
        }
    }

    [XLua.HotfixAttribute]
    private void RefreshEquipment() {
        foreach (EquipmentInfo info in GameCenter.inventoryMng.EquipDictionary.Values) {
            if (equipItems[(int)info.Slot - 1] != null) {
                equipItems[(int)info.Slot - 1].FillInfo(info);
            }
        }
        for (int i = 0; i < equipItems.Length; i++) {
            // Index i checks slot i + 1; for example, element 0 checks slot 1.
            if (!GameCenter.inventoryMng.EquipDictionary.ContainsKey((EquipSlot)(i + 1)) && equipItems[i] != null) {
                equipItems[i].FillInfo(null);
            }
        }
    }

    [XLua.HotfixAttribute]
    protected void RefreshCount(ActorBaseTag tag, int value, bool _fromAbility) {
        if (curTargetInfo == null) {
            Debug.LogError("curTargetInfo=null");
            return;
        }
        if (nameLable != null) {
            nameLable.text = "[b]" + curTargetInfo.Name;
        }
        if (fightLable != null) {
            fightLable.text = curTargetInfo.FightValue.ToString();
        }
    }

    [XLua.HotfixAttribute]
    private void LockToggle(UnityEngine.GameObject obj) {
        UIToggle toggle = obj.GetComponent<UIToggle>();
        if (toggle != null) {
            toggle.value = true;
        }
    }

    [XLua.HotfixAttribute]
    protected void SelectItem(ItemUI _itemUI) {
        if (_itemUI != null) {
            for (int i = 0; i < equipItems.Length; i++) {
                equipItems[i].IsSelecting = object.Equals(_itemUI.gameObject, equipItems[i].gameObject);
            }
        }
    }

    [XLua.HotfixAttribute]
    private void OnClickSuitShow(UnityEngine.GameObject obj) {
        if (suitTip != null) {
            suitTip.gameObject.SetActive(true);
            suitTip.ShowSuitNow();
        }
    }

    [XLua.HotfixAttribute]
    private void OnClickAchieveShow(UnityEngine.GameObject _obj) {
        if (achieveShowTip != null) {
            achieveShowTip.gameObject.SetActive(true);
        }
    }

    [XLua.HotfixAttribute]
    public void ShowMilitary() {
        System.Text.StringBuilder builder = new System.Text.StringBuilder(512);
        if (curMilitaryRef == null) {
            Debug.LogError("curMilitaryRef = null");
            return;
        }
        for (int i = 0; i < curMilitaryRef.propList.Count; i++) {
            string attrName = ConfigMng.Instance.GetAttributeTypeName(curMilitaryRef.propList[i].tag);
            int growsValue = curMilitaryRef != null ? curMilitaryRef.propList[i].growsValue : 0;
            builder.Append(attrName + "     +     " + growsValue + "\n");
        }
        if (militaryPropLab != null) {
            militaryPropLab.text = "[b]" + builder.ToString();
        }
        if (militaryNameLab != null) {
            // The rank's pic string is written in front of the rank name in the same label.
            militaryNameLab.text = "[b]" + curMilitaryRef.pic + curMilitaryRef.rankname;
        }
        if (militaryIcon != null) {
            militaryIcon.spriteName = curMilitaryRef.bigpic;
        }
        if (militaryObj != null) {
            militaryObj.SetActive(true);
        }
    }

    [XLua.HotfixAttribute]
    public void CloseMilitary() {
        if (militaryObj != null) {
            militaryObj.SetActive(false);
        }
        if (militaryPropLab != null) {
            militaryPropLab.text = string.Empty;
        }
        if (militaryNameLab != null) {
            militaryNameLab.text = string.Empty;
        }
    }

    [XLua.HotfixAttribute]
    public void ShowStarTip() {
        if (startTip != null) {
            startTip.gameObject.SetActive(true);
        }
    }
}
