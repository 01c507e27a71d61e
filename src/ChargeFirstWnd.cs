/*
 * Shows the first-recharge reward window and switches it between a first-charge panel and a
 * second-charge panel, based on state held by GameCenter.rechargeRewardMng. Awake wires the four
 * buttons and asks the server for recharge data. HandEvent subscribes Refresh to the manager's
 * events, so the server reply is what first fills the window. Refresh picks one FirstChargeInfo
 * entry, toggles the buttons and panels, and then draws the reward items and a 3D preview. The
 * "recharge" buttons send the player to the recharge screen, and the "receive" buttons send a
 * claim request for the matching list entry.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChargeFirstWnd : GUIBase {
    /// <summary>
    /// Panel for the first charge; Refresh shows it in the states that display entry id 1 and hides
    /// it otherwise.
    /// </summary>
    public GameObject firstObj;
    /// <summary>
    /// Panel for the second charge; always shown when firstObj is hidden, and the other way round.
    /// </summary>
    public GameObject againObj;
    /// <summary>
    /// 初充领取按钮Root
    /// </summary>
    public GameObject first;
    /// <summary>
    /// 初充已领取按钮Root
    /// </summary>
    public GameObject firstReceive;
    /// <summary>
    /// 再充领取按钮Root
    /// </summary>
    public GameObject again;
    /// <summary>
    /// 再充已领取按钮Root
    /// </summary>
    public GameObject againReceive;
    /// <summary>
    /// 宠物RootObj
    /// </summary>
    public GameObject entourageObj;
    /// <summary>
    /// 宠物
    /// </summary>
    public UITexture entourage;
    /// <summary>
    /// 武器RootObj
    /// </summary>
    public GameObject weaponObj;
    /// <summary>
    /// 武器
    /// </summary>
    public UITexture weapon;
    /// <summary>
    /// 坐骑RootObj
    /// </summary>
    public GameObject mountObj;
    /// <summary>
    /// 坐骑
    /// </summary>
    public UITexture mount;
    public UIGrid grid;
    public ItemUI itemui;
    /// <summary>
    /// Reward slots keyed by reward index 0..n-1; RefItem only ever adds the next index, so
    /// HideItems can walk keys 0..Count-1.
    /// </summary>
    private Dictionary<int, ItemUI> items;
    /// <summary>
    /// Whichever entry Refresh last selected (id 1 or id 2); both RefFirstCharge and RefAgainCharge
    /// draw from this field.
    /// </summary>
    protected FirstChargeInfo curFirstChargeInfo;
    protected FirstChargeInfo curAgainChargeInfo;
    private PlayerBaseInfo curTargetInfo;

    public ChargeFirstWnd() {
        items = new Dictionary<int, ItemUI>();
    }

    private void Awake() {
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;
        // Sent before any data exists; the reply raises the manager events that HandEvent binds to
        // Refresh, which first fills the window.
        GameCenter.rechargeRewardMng.C2S_RequestRecharge();
        if (first != null) {
            UIEventListener.Get(first.gameObject).onClick = OnClickFirstBtn;
        }
        if (firstReceive != null) {
            UIEventListener.Get(firstReceive.gameObject).onClick = OnClickReceiveBtn;
        }
        if (again != null) {
            UIEventListener.Get(again.gameObject).onClick = OnClickAgainBtn;
        }
        if (againReceive != null) {
            UIEventListener.Get(againReceive.gameObject).onClick = OnClickAgainReceiveBtn;
        }
        // The base player's actorInfo is captured once here and is not read again in this class.
        curTargetInfo = GameCenter.curMainPlayer.actorInfo;
    }

    protected override void OnOpen() {
        base.OnOpen();
    }

    /// <summary>
    /// Releases the preview resources: the entourage model, the shared preview model, and the
    /// preview camera's render target that fed the weapon texture.
    /// </summary>
    protected override void OnClose() {
        if (entourage != null) {
            Load3DObject load = entourage.GetComponent<Load3DObject>();
            if (load != null) {
                load.CleanModel();
            }
        }
        base.OnClose();
        GameCenter.previewManager.ClearModel();
        if (weapon != null) {
            // The render target is detached only when both the camera manager and its preview
            // camera exist.
            if (GameCenter.cameraMng != null && GameCenter.cameraMng.previewCamera != null) {
                GameCenter.cameraMng.previewCamera.targetTexture = null;
            }
            weapon.mainTexture = null;
        }
    }

    /// <summary>
    /// Subscribes with _bind true and unsubscribes with false, so Refresh runs only while the
    /// events are bound.
    /// </summary>
    protected override void HandEvent(bool _bind) {
        base.HandEvent(_bind);
        if (_bind) {
            GameCenter.rechargeRewardMng.OnFirstChargeEvent += Refresh;
            GameCenter.rechargeRewardMng.OnFirstSuccUpdate +=Refresh;
        } else {
            GameCenter.rechargeRewardMng.OnFirstChargeEvent -= Refresh;
            GameCenter.rechargeRewardMng.OnFirstSuccUpdate -= Refresh;
        }
    }

    /// <summary>
    /// 点击初充领取
    /// </summary>
    private void OnClickFirstBtn(GameObject _obj) {
        //跳转到充值界面
        GameCenter.uIMng.ReleaseGUI(GUIType.CHARGEREWARD);
        // Sets this window as the next one, so the player is returned here after the recharge UI
        // opens.
        InventoryUtility.SetNextWndType(GUIType.CHARGEREWARD, SubGUIType.NONE);
        GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE, GUIType.NONE);
    }

    /// <summary>
    /// 点击初充已领取按钮
    /// </summary>
    private void OnClickReceiveBtn(GameObject _obj) {
        // Claims the first charge by sending firstChargeList[0], so the list must hold at least
        // one entry in first-charge order.
        GameCenter.rechargeRewardMng.C2S_RequestFirstAgain(GameCenter.rechargeRewardMng.firstChargeList[0]);
    }

    /// <summary>
    /// 点击再充领取
    /// </summary>
    private void OnClickAgainBtn(GameObject _obj) {
        //跳转到充值界面
        GameCenter.uIMng.ReleaseGUI(GUIType.CHARGEREWARD);
        InventoryUtility.SetNextWndType(GUIType.CHARGEREWARD, SubGUIType.NONE);
        GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE, GUIType.NONE);
    }

    /// <summary>
    /// 点击再充已领取
    /// </summary>
    private void OnClickAgainReceiveBtn(GameObject _obj) {
        // Claims the second charge with firstChargeList[1], which needs at least two entries in
        // the list.
        GameCenter.rechargeRewardMng.C2S_RequestFirstAgain(GameCenter.rechargeRewardMng.firstChargeList[1]);
    }

    /// <summary>
    /// Maps manager state to the UI. If ChargeTimes &lt; 1, the id 1 panel shows with the recharge
    /// button. With ChargeFirstID 1, state 1 shows id 1 with its receive button, and state 2 shows
    /// id 2 with the recharge button. With ChargeFirstID 2, state 1 shows id 2 with its receive
    /// button, and state 2 closes the window. Any other combination leaves the UI unchanged.
    /// </summary>
    private void Refresh() {
        if (GameCenter.rechargeRewardMng.ChargeTimes < 1) {
            // Find returns null when no entry has id 1, and RefFirstCharge then returns without
            // drawing anything.
            curFirstChargeInfo = GameCenter.rechargeRewardMng.firstChargeList.Find((FirstChargeInfo info) => { return info.id == 1; });
            if (firstReceive != null) {
                firstReceive.SetActive(false);
            }
            if (first != null) {
                first.SetActive(true);
            }
            if (firstObj != null) {
                firstObj.SetActive(true);
            }
            if (againObj != null) {
                againObj.SetActive(false);
            }
            RefFirstCharge();
        } else {
            // For example, ChargeTimes 1, ChargeFirstID 1 and FirstRewardState 1 mean the first
            // charge can now be claimed, so firstReceive replaces first.
            if (GameCenter.rechargeRewardMng.ChargeFirstID == 1) {
                if (GameCenter.rechargeRewardMng.FirstRewardState == 1) {
                    curFirstChargeInfo = GameCenter.rechargeRewardMng.firstChargeList.Find((FirstChargeInfo info) => { return info.id == 1; });
                    if (firstReceive != null) {
                        firstReceive.SetActive(true);
                    }
                    if (first != null) {
                        first.SetActive(false);
                    }
                    if (firstObj != null) {
                        firstObj.SetActive(true);
                    }
                    if (againObj != null) {
                        againObj.SetActive(false);
                    }
                    RefFirstCharge();
                } else if (GameCenter.rechargeRewardMng.FirstRewardState == 2) {
                    // The second-charge entry is stored in curFirstChargeInfo as well, because
                    // RefAgainCharge reads that field.
                    curFirstChargeInfo = GameCenter.rechargeRewardMng.firstChargeList.Find((FirstChargeInfo info) => { return info.id == 2; });
                    if (again != null) {
                        again.SetActive(true);
                    }
                    if (againReceive != null) {
                        againReceive.SetActive(false);
                    }
                    if (firstObj != null) {
                        firstObj.SetActive(false);
                    }
                    if (againObj != null) {
                        againObj.SetActive(true);
                    }
                    RefAgainCharge();
                }
            } else if (GameCenter.rechargeRewardMng.ChargeFirstID == 2) {
                if (GameCenter.rechargeRewardMng.FirstRewardState == 1) {
                    curFirstChargeInfo = GameCenter.rechargeRewardMng.firstChargeList.Find((FirstChargeInfo info) => { return info.id == 2; });
                    if (again != null) {
                        again.SetActive(false);
                    }
                    if (againReceive != null) {
                        againReceive.SetActive(true);
                    }
                    if (firstObj != null) {
                        firstObj.SetActive(false);
                    }
                    if (againObj != null) {
                        againObj.SetActive(true);
                    }
                    RefAgainCharge();
                } else if (GameCenter.rechargeRewardMng.FirstRewardState == 2) {
                    // With both charges in state 2 there is nothing left to show, so the window
                    // closes itself.
                    CloseUI();
                }
            }
        }
    }

    /// <summary>
    /// Clears the old slots, fills them from the selected entry, loads the entourage model, and
    /// previews the weapon field that matches the player's Prof.
    /// </summary>
    private void RefFirstCharge() {
        if (curFirstChargeInfo == null) {
            return;
        }
        HideItems();
        RefItem(curFirstChargeInfo);
        if (entourage != null) {
            Load3DObject load = entourage.GetComponent<Load3DObject>();
            if (load != null) {
                load.LoadModel(NGUI3DType.Entourage);
            }
        }
        // Prof 3, 6 and 9 choose showWeaponWarrior, showWeaponKnight and showWeaponWizard. Any
        // other Prof value gets no weapon preview.
        if (GameCenter.mainPlayerMng.MainPlayerInfo.Prof == 3) {
            EquipmentInfo info = new EquipmentInfo(curFirstChargeInfo.showWeaponWarrior, EquipmentBelongTo.PREVIEW);
            if (info != null) {
                GameCenter.previewManager.TryPreviewSingleEquipment(info, weapon);
            }
        }
        if (GameCenter.mainPlayerMng.MainPlayerInfo.Prof == 6) {
            EquipmentInfo info = new EquipmentInfo(curFirstChargeInfo.showWeaponKnight, EquipmentBelongTo.PREVIEW);
            if (info != null) {
                GameCenter.previewManager.TryPreviewSingleEquipment(info, weapon);
            }
        }
        if (GameCenter.mainPlayerMng.MainPlayerInfo.Prof == 9) {
            EquipmentInfo info = new EquipmentInfo(curFirstChargeInfo.showWeaponWizard, EquipmentBelongTo.PREVIEW);
            if (info != null) {
                GameCenter.previewManager.TryPreviewSingleEquipment(info, weapon);
            }
        }
    }

    /// <summary>
    /// Same item refresh as RefFirstCharge, but the preview is a mount instead of the entourage and
    /// weapon.
    /// </summary>
    private void RefAgainCharge() {
        if (curFirstChargeInfo == null) {
            return;
        }
        HideItems();
        RefItem(curFirstChargeInfo);
        // The mount preview always uses the fixed id 60006, whichever entry was selected.
        MountInfo info = new MountInfo(60006, null, GameCenter.mainPlayerMng.MainPlayerInfo);
        if (mount != null) {
            GameCenter.previewManager.TryPreviewMount(info, mount, ActorAnimFSM.EventType.Idle);
        }
    }

    /// <summary>
    /// Reuses the slot at each index when there is one; otherwise it clones the itemui template
    /// under grid, with zero position and unit scale. Slots beyond this entry's reward count stay
    /// hidden from HideItems.
    /// </summary>
    private void RefItem(FirstChargeInfo _info) {
        for (int i = 0; i < _info.rewardList.Count; i++) {
            EquipmentInfo info = _info.rewardList[i];
            if (!items.ContainsKey(i)) {
                ItemUI item = Object.Instantiate<ItemUI>(itemui);
                // grid is used here with no null check, so the first creation of a slot needs grid
                // to be assigned.
                item.transform.parent = grid.transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;
                item.ShowTooltip = true;
                item.FillInfo(info);
                items.Add(i, item);
            } else {
                items[i].FillInfo(info);
                items[i].gameObject.SetActive(true);
            }
            if (grid != null) {
                // Repositions after each item, so the grid is laid out once the last one is
                // placed.
                grid.Reposition();
            }
        }
    }

    private void SetBtn() {
    }

    /// <summary>
    /// Relies on the keys being 0..Count-1, which RefItem guarantees by adding them in order.
    /// </summary>
    private void HideItems() {
        for (int i = 0; i < items.Count; i++) {
            if (items[i] != null) {
                items[i].gameObject.SetActive(false);
            }
        }
    }
}
