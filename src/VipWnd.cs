/*
 * Lists VIP levels from the recharge manager as selectable entries and shows, for the selected
 * one, its reward items, privilege descriptions and receive state. Refresh sorts the manager's
 * list, removes the level-0 entry and fills one SingleVip per index, passing RefreshVipItem as
 * each entry's callback. It then sends OnClick to one entry, chosen from VipReceiveID and the
 * player's VIP level. HandEvent binds Refresh to the reward-info and receive-success events, and
 * OnClose and the recharge button reset VipReceiveID to -1.
 */
using UnityEngine;
using System.Collections.Generic;

public class VipWnd : SubWnd
{
    public UIScrollView view;
    public UIPanel panel;
    public float panelDiffValue = 0;
    protected Vector3 panelLocalPosition;//记录PANEL原始偏移坐标

    /// <summary>
    /// Description rows keyed by index and reused across selections; rows not needed are hidden,
    /// not destroyed.
    /// </summary>
    private Dictionary<int, VipDesSingle> vipDesItems = new Dictionary<int, VipDesSingle>();
    public UIGrid desGrid;
    public VipDesSingle vipDes;

    public UILabel vipBagLab;
    private Dictionary<int, SingleVip> allItems = new Dictionary<int, SingleVip>();
    /// <summary>
    /// Reward slots keyed by index, created on demand and hidden by HideItems before each fill.
    /// </summary>
    private Dictionary<int, ItemUI> vipItems = new Dictionary<int, ItemUI>();
    public UIGrid grid;
    public UIGrid itemGrid;
    public ItemUI itemui;
    public GameObject receiveBtn;
    public GameObject hasGot;
    public SingleVip prefab;

    //跳转充值界面
    public GameObject openRecharge;
    /// <summary>
    /// Invoked, when set, after CloseUI in OnClickOpenRecharge.
    /// </summary>
    public System.Action OnOpenRechargeEvent;

    //当前选项
    protected VipRechargeInfo curVip = null;
    /// <summary>
    /// Player VIP level read in OnOpen. It picks the default entry and decides which levels can be
    /// received.
    /// </summary>
    protected int curVipLevel = 0;

    private void Awake()
    {
        //跳转充值界面
        if (openRecharge != null)
            UIEventListener.Get(openRecharge.gameObject).onClick = OnClickOpenRecharge;

        //领取
        if (receiveBtn != null)
            UIEventListener.Get(receiveBtn.gameObject).onClick = this.OnClickReceive;

        //记录panel原始坐标
        panelLocalPosition = panel.transform.localPosition;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        curVipLevel = GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel;
        Refresh();
    }

    /// <summary>关闭</summary>
    protected override void OnClose()
    {
        base.OnClose();
        // With VipReceiveID at -1, the next Refresh chooses its entry from the VIP level instead.
        GameCenter.vipRechargeMng.VipReceiveID = -1;
    }

    /// <summary>注册事件 ，_bind（注册为true，反注册为false）</summary>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.vipRechargeMng.OnVipRewardInfoEvent += Refresh;
            GameCenter.vipRechargeMng.OnVIPReceiveSuccUpdate += Refresh;
        }
        else
        {
            GameCenter.vipRechargeMng.OnVipRewardInfoEvent -= Refresh;
            GameCenter.vipRechargeMng.OnVIPReceiveSuccUpdate -= Refresh;
        }


    }

    private void OnClickOpenRecharge(GameObject _obj)
    {
        GameCenter.vipRechargeMng.VipReceiveID = -1;
        CloseUI();
        if (OnOpenRechargeEvent != null)
            OnOpenRechargeEvent();
    }

    private void OnClickReceive(GameObject _obj)
    {
        // Sends whichever info RefreshVipItem last stored; curVip stays null until an entry has
        // been selected.
        GameCenter.vipRechargeMng.C2S_RequestReceiveVIPReward(curVip);
    }

    void Refresh()
    {
        // tempList refers to the same list object, so both the in-place sort and the level-0
        // removal change the manager's list itself.
        GameCenter.vipRechargeMng.vipChargeList.Sort(VipComparer.Instance);
        var tempList = GameCenter.vipRechargeMng.vipChargeList;
        if (GameCenter.vipRechargeMng.vipChargeList.Count != 0)
        {
            // Find returns null when no level-0 entry exists, and Remove(null) then removes
            // nothing.
            tempList.Remove(tempList.Find((temp) =>
                {
                    return temp.Level == 0;
                }));
        }
        for (int i = 0; i < tempList.Count; i++)
        {
            if (!allItems.ContainsKey(i))
            {
                var single = CreateNew(tempList[i], grid.transform, RefreshVipItem);
                single.SetData(tempList[i], RefreshVipItem);
                allItems.Add(i, single);
            }
            else
            {
                allItems[i].SetData(tempList[i], RefreshVipItem);
                allItems[i].gameObject.SetActive(true);
            }
        }

        // Chooses the entry to select. A pending VipReceiveID selects index ID-1. Otherwise, with
        // 10 entries, level 3 selects index 3 and level 10 selects index 9; level 0 selects index
        // 0.
        if (curVipLevel != 0)
        {
            if (GameCenter.vipRechargeMng.VipReceiveID != -1)
            {
                allItems[GameCenter.vipRechargeMng.VipReceiveID - 1].SendMessage("OnClick", allItems[GameCenter.vipRechargeMng.VipReceiveID - 1].vipObj, SendMessageOptions.DontRequireReceiver);
            }
            else if (curVipLevel == tempList.Count)
            {
                allItems[curVipLevel - 1].SendMessage("OnClick", allItems[curVipLevel - 1].vipObj, SendMessageOptions.DontRequireReceiver);
                // Setting the toggle marks the entry as selected.
                UIToggle toggle = allItems[curVipLevel - 1].GetComponent<UIToggle>();
                if (toggle != null)
                {
                    toggle.value = true;
                }
            }
            else
            {
                allItems[curVipLevel].SendMessage("OnClick", allItems[curVipLevel].vipObj, SendMessageOptions.DontRequireReceiver);
                UIToggle toggle = allItems[curVipLevel].GetComponent<UIToggle>();
                if (toggle != null)
                {
                    toggle.value = true;
                }
            }
        }
        else
        {
            allItems[0].SendMessage("OnClick", allItems[0].vipObj, SendMessageOptions.DontRequireReceiver);
            UIToggle toggle = allItems[0].GetComponent<UIToggle>();
            if (toggle != null)
            {
                toggle.value = true;
            }
        }


        if (grid != null)
            grid.Reposition();

        SetPaneloffset();
    }

    /// <summary>
    /// Reads the VipRechargeInfo stored as the listener parameter on the clicked object and makes
    /// it curVip for OnClickReceive. It then sets the receive state and refills rewards and
    /// descriptions.
    /// </summary>
    public void RefreshVipItem(GameObject _go)
    {
        var info = UIEventListener.Get(_go).parameter as VipRechargeInfo;
        //构造背包物品
        curVip = info;
        if (vipBagLab != null)
            vipBagLab.text = "VIP" + info.Level;
        // Receiving is offered only for levels at or below the player's. "Has got" replaces the
        // button when vipIDList holds the level, and both are hidden for higher levels.
        if (info.Level <= curVipLevel)
        {
            if (GameCenter.vipRechargeMng.vipIDList.Count != 0 && GameCenter.vipRechargeMng.vipIDList.Contains(info.Level))
            {
                if (receiveBtn != null)
                    receiveBtn.SetActive(false);
                if (hasGot != null)
                    hasGot.SetActive(true);
            }
            else
            {
                if (receiveBtn != null)
                    receiveBtn.SetActive(true);
                if (hasGot != null)
                    hasGot.SetActive(false);
            }
        }
        else
        {
            if (receiveBtn != null)
                receiveBtn.SetActive(false);
            if (hasGot != null)
                hasGot.SetActive(false);
        }

        // Hiding all slots first keeps slots beyond this level's reward count hidden when fewer
        // rewards follow a longer list.
        HideItems();
        for (int i = 0; i < info.RewardList.Count; i++)
        {
            EquipmentInfo itemdata = info.RewardList[i];
            if (!vipItems.ContainsKey(i))
            {
                var item = GameObject.Instantiate(itemui);
                // Assigning parent keeps the world transform, so local position and scale are
                // reset afterwards for the grid layout.
                item.transform.parent = itemGrid.transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;
                item.ShowTooltip = true;
                item.FillInfo(itemdata);
                vipItems.Add(i, item);
            }
            else
            {
                vipItems[i].FillInfo(itemdata);
                vipItems[i].gameObject.SetActive(true);
            }
            if (itemGrid != null)
                itemGrid.Reposition();

        }

        HideVipDesItems();
        for (int i = 0; i < info.VipDesList.Count; i++)
        {
            if (!vipDesItems.ContainsKey(i))
            {
                var single = CreateNewVipDes(info.VipDesList[i], desGrid.transform);
                single.SetData(info.VipDesList[i]);
                vipDesItems.Add(i, single);
            }
            else
            {
                vipDesItems[i].SetData(info.VipDesList[i]);
                vipDesItems[i].gameObject.SetActive(true);
            }
        }

        //左侧具体属性特权展示
        if (desGrid != null)
        {
            desGrid.Reposition();
        }
    }

    private void HideItems()
    {
        // Looping 0..Count-1 matches the keys because slots are always added with consecutive
        // indices from 0.
        for (int i = 0; i < vipItems.Count; i++)
        {
            if (vipItems[i] != null)
            {
                vipItems[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Clones the entry prefab under _parent with zero local position and unit scale and activates
    /// it; Refresh fills it afterwards with SetData.
    /// </summary>
    public SingleVip CreateNew(VipRechargeInfo _info, Transform _parent, UIEventListener.VoidDelegate _callback)
    {
        var single = GameObject.Instantiate(prefab);
        single.transform.parent = _parent;
        single.transform.localPosition = Vector3.zero;
        single.transform.localScale = Vector3.one;
        single.gameObject.SetActive(true);
        return single;
    }

    private void HideVipDesItems()
    {
        for (int i = 0; i < vipDesItems.Count; i++)
        {

            if (vipDesItems[i] != null)
            {
                vipDesItems[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Same cloning as CreateNew but for the description template; the caller fills the text with
    /// SetData.
    /// </summary>
    public VipDesSingle CreateNewVipDes(string _info, Transform _parent)
    {
        var single = GameObject.Instantiate(vipDes);
        single.transform.parent = _parent;
        single.transform.localPosition = Vector3.zero;
        single.transform.localScale = Vector3.one;
        single.gameObject.SetActive(true);
        return single;
    }

    void SetPaneloffset()
    {
    }
}
