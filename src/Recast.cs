/*
 * Runs the recast panel for the selected equipment. It lists the equipment's nonzero random
 * properties (at most four), lets the player lock some in containerBefore and shows the item and
 * lock costs. It then requests a recast; when GetRecast fires, it shows the new property IDs with
 * a before/after fight comparison so the player can confirm or cancel. The call path is DoRecast,
 * JugeCostIsEnough, ConfirRecast and C2S_AskRecast, then GetRecast, then SureRecast or
 * CancelRecast. curEquipment and listProp carry state between these steps.
 */
using XLua;
using System.Collections.Generic;
using UnityEngine;

// <summary>
// 重铸面板
// </summary>
public class Recast : SubWnd {
    public UILabel recastName;
    public UILabel recastCost;
    public UILabel lockCost;
    public UIButton recastBut;
    public UIButton okBut;
    public UIButton cancelBut;
    public GameObject getRecastObj;
    public GameObject show;
    public GameObject cantshow;
    public UILabel fightBefore;
    public UILabel fightAfter;
    public PropUIContainer containerBefore;
    public PropUIContainer containerAfter;
    /// <summary>
    /// Set by RefreshRecast and read by the compare, confirm, cancel and request steps.
    /// </summary>
    private EquipmentInfo curEquipment;
    /// <summary>
    /// Rebuilt by RefreshRecast. GetRecast writes result IDs into these same entries in order.
    /// </summary>
    private List<PropSinger> listProp = new List<PropSinger>();

    [XLua.HotfixAttribute]
    public Recast() {
    }

    [XLua.HotfixAttribute]
    private void Start() {
        if (recastBut != null) {
            UIEventListener.Get(recastBut.gameObject).onClick = DoRecast;
        }
        if (okBut != null) {
            UIEventListener.Get(okBut.gameObject).onClick = SureRecast;
        }
        if (cancelBut != null) {
            UIEventListener.Get(cancelBut.gameObject).onClick = CancelRecast;
        }
        if (containerBefore != null) {
            containerBefore.OnProtectEvent = RefreshCost;
        }
    }

    [XLua.HotfixAttribute]
    protected override void HandEvent(bool _bind) {
        base.HandEvent(_bind);
        if (_bind) {
            GameCenter.inventoryMng.OnBackpackUpdate += RefreshAll;
            GameCenter.inventoryMng.OnSelectEquip += RefreshRecast;
            GameCenter.inventoryMng.GetRecast += GetRecast;
            // RefreshAll runs at bind time so the panel shows the current selection immediately.
            RefreshAll();
        } else {
            GameCenter.inventoryMng.OnBackpackUpdate -= RefreshAll;
            GameCenter.inventoryMng.OnSelectEquip -= RefreshRecast;
            GameCenter.inventoryMng.GetRecast -= GetRecast;
        }
    }

    [XLua.HotfixAttribute]
    private void RefreshAll() {
        RefreshRecast(GameCenter.inventoryMng.CurSelectEquip);
        RefreshCost();
    }

    [XLua.HotfixAttribute]
    private void RefreshCost() {
        if (lockCost != null) {
            int fee = 0;
            if (containerBefore != null) {
                switch (containerBefore.GetHadLockProp().Count) {
                case 1:
                    fee = ConfigMng.Instance.GetParaRef(150) != null ? (int)ConfigMng.Instance.GetParaRef(150).val : 0;
                    break;
                case 2:
                    fee = ConfigMng.Instance.GetParaRef(151) != null ? (int)ConfigMng.Instance.GetParaRef(151).val : 0;
                    break;
                case 3:
                    fee = ConfigMng.Instance.GetParaRef(152) != null ? (int)ConfigMng.Instance.GetParaRef(152).val : 0;
                    break;
                default:
                    break;
                }
            }
            if (fee == 0) {
                if (lockCost != null) {
                    lockCost.gameObject.SetActive(false);
                }
            } else if (lockCost != null) {
                lockCost.text = fee.ToString();
                lockCost.gameObject.SetActive(true);
            }
        }
        if (recastCost != null) {
            // The required count comes from parameter 149 and the owned count from
            // GetNumberByType(7). For example, own 2 and need 5 give "[FF0000]2[-]/5", red because
            // own < need. "[-]" ends the color.
            int need = ConfigMng.Instance.GetParaRef(149) != null ? (int)ConfigMng.Instance.GetParaRef(149).val : 0;
            int own = GameCenter.inventoryMng.GetNumberByType(7);
            string color;
            string itemName = ConfigMng.Instance.GetEquipmentRef(7) != null ? ConfigMng.Instance.GetEquipmentRef(7).name : string.Empty;
            if (own >= need) {
                color = "[00FF00]";
            } else {
                color = "[FF0000]";
            }
            if (recastName != null) {
                recastName.text = itemName;
            }
            if (recastCost != null) {
                recastCost.text = color + own + "[-]/" + need;
            }
        }
    }

    [XLua.HotfixAttribute]
    public void RefreshRecast(EquipmentInfo curInfo) {
        curEquipment = curInfo;
        if (curEquipment == null) {
            Debug.LogError("curEquipment = null");
            return;
        }
        listProp.Clear();
        float rate = ConfigMng.Instance.GetStarLevelRef(curEquipment.Star) != null ? ConfigMng.Instance.GetStarLevelRef(curEquipment.Star).propRate : 0f;
        if (curEquipment.EquOne != 0) {
            PropSinger prop = new PropSinger(curEquipment.EquOne, rate, 1, 0);
            listProp.Add(prop);
        }
        if (curEquipment.EquTwo != 0) {
            PropSinger prop = new PropSinger(curEquipment.EquTwo, rate, 1, 0);
            listProp.Add(prop);
        }
        if (curEquipment.EquThree != 0) {
            PropSinger prop = new PropSinger(curEquipment.EquThree, rate, 1, 0);
            listProp.Add(prop);
        }
        if (curEquipment.EquFour != 0) {
            PropSinger prop = new PropSinger(curEquipment.EquFour, rate, 1, 0);
            listProp.Add(prop);
        }
        if (show != null) {
            show.SetActive(listProp.Count > 0);
        }
        if (cantshow != null) {
            cantshow.SetActive(listProp.Count <= 0);
        }
        if (getRecastObj != null) {
            getRecastObj.SetActive(false);
        }
        if (recastBut != null) {
            recastBut.gameObject.SetActive(true);
        }
        if (containerBefore != null) {
            containerBefore.AddProperty(listProp);
        }
    }

    [XLua.HotfixAttribute]
    private void DoRecast(GameObject obj) {
        List<uint> lockList = new List<uint>();
        List<int> hadLock = containerBefore.GetHadLockProp();
        for (int i = 0; i < hadLock.Count; i++) {
            uint id = (uint)hadLock[i];
            lockList.Add(id);
        }
        JugeCostIsEnough(lockList);
    }

    [XLua.HotfixAttribute]
    private void GetRecast() {
        if (getRecastObj != null) {
            getRecastObj.SetActive(true);
        }
        if (recastBut != null) {
            recastBut.gameObject.SetActive(false);
        }
        for (int i = 0; i < listProp.Count; i++) {
            if (listProp[i] != null && i < GameCenter.inventoryMng.RecastList.Count) {
                listProp[i].ReID = GameCenter.inventoryMng.RecastList[i];
            }
        }
        FightCompare(listProp);
        if (containerBefore != null) {
            containerBefore.AddProperty(listProp);
        }
    }

    [XLua.HotfixAttribute]
    private void FightCompare(List<PropSinger> propList) {
        int before = 0;
        int after = 0;
        if (curEquipment == null) {
            Debug.LogError("curEquipment=null");
            return;
        }
        before = curEquipment.GS;
        for (int i = 0; i < propList.Count; i++) {
            RandPropRef randProp = ConfigMng.Instance.GetRandPropRef(propList[i].ReID);
            if (randProp != null) {
                after += (int)(randProp.gs * propList[i].rate + randProp.gs);
            }
        }
        after += curEquipment.EquipGs;
        string color = string.Empty;
        if (after < before) {
            color = "[C11C3BFF]";
        } else {
            color = "[13FF00FF]";
        }
        if (fightBefore != null) {
            fightBefore.text = before.ToString();
        }
        if (fightAfter != null) {
            fightAfter.text = color + after.ToString();
        }
    }

    [XLua.HotfixAttribute]
    private void SureRecast(GameObject obj) {
        if (getRecastObj != null) {
            getRecastObj.SetActive(false);
        }
        if (recastBut != null) {
            recastBut.gameObject.SetActive(true);
        }
        GameCenter.inventoryMng.C2S_SureRecast(curEquipment.InstanceID);
    }

    [XLua.HotfixAttribute]
    private void CancelRecast(GameObject obj) {
        if (getRecastObj != null) {
            getRecastObj.SetActive(false);
        }
        if (recastBut != null) {
            recastBut.gameObject.SetActive(true);
        }
        RefreshRecast(curEquipment);
    }

    [XLua.HotfixAttribute]
    protected bool JugeCostIsEnough(List<uint> _list) {
        bool enough = true;
        int need = ConfigMng.Instance.GetParaRef(149) != null ? (int)ConfigMng.Instance.GetParaRef(149).val : 0;
        int own = GameCenter.inventoryMng.GetNumberByType(7);
        if (own < need) {
            GameCenter.messageMng.OpenQuickBuyUI(new EquipmentInfo(7, need - own, EquipmentBelongTo.PREVIEW), () => {
                ConfirRecast(_list);
            });
            EquipmentRef equipRef = ConfigMng.Instance.GetEquipmentRef(7);
            if (equipRef != null) {
                GameCenter.messageMng.AddClientMsg(12, new string[] { equipRef.name });
            }
            enough = false;
        } else {
            ConfirRecast(_list);
        }
        return enough;
    }

    [XLua.HotfixAttribute]
    protected int LockFee() {
        int fee = 0;
        switch (containerBefore.GetHadLockProp().Count) {
        case 1:
            fee = ConfigMng.Instance.GetParaRef(150) != null ? (int)ConfigMng.Instance.GetParaRef(150).val : 0;
            break;
        case 2:
            fee = ConfigMng.Instance.GetParaRef(151) != null ? (int)ConfigMng.Instance.GetParaRef(151).val : 0;
            break;
        case 3:
            fee = ConfigMng.Instance.GetParaRef(152) != null ? (int)ConfigMng.Instance.GetParaRef(152).val : 0;
            break;
        default:
            break;
        }
        return fee;
    }

    [XLua.HotfixAttribute]
    protected void ConfirRecast(List<uint> _list) {
        int diamond = GameCenter.curMainPlayer.actorInfo.DiamondCount;
        int bindDiamond = GameCenter.curMainPlayer.actorInfo.BindDiamondCount;
        int fee = LockFee();
        if (diamond + bindDiamond >= fee) {
            GameCenter.inventoryMng.C2S_AskRecast(curEquipment.InstanceID, _list);
        } else {
            GameCenter.messageMng.AddClientMsg(137, new MessageST.MessDel((object[] args) => {
                InventoryUtility.SetNextWndType(GUIType.STRENG, SubGUIType.NONE);
                GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE, GUIType.NONE);
            }), new MessageST.MessDel((object[] args) => {
            }));
        }
    }
}
