/*
 * Shows the recharge offers as a grid of SingleRecharge rows and keeps them current. HandEvent
 * subscribes Refresh to the recharge manager's double-update and recharge-success events, so the
 * rows are redrawn from the manager's sorted info list whenever either event fires. The VIP button
 * closes this sub-window and raises OnOpenVipEvent so the parent window can switch views.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class RechargeWnd : SubWnd
{
    public UIGrid grid;
    public SingleRecharge prefab;
    /// <summary>
    /// Rows are keyed by their position in the sorted list, so each refresh reuses the row at index
    /// i and only instantiates rows for indices not seen before.
    /// </summary>
    private Dictionary<int, SingleRecharge> allItems = new Dictionary<int, SingleRecharge>();
    public GameObject vipBtn;
    public Action OnOpenVipEvent;

    private void Awake()
    {
        if (vipBtn != null)
        {
            UIEventListener.Get(vipBtn.gameObject).onClick = OnClickOpenVip;
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if(_bind)
        {
            // Both events lead to the same full refresh, and the else branch removes them so a
            // closed window stops refreshing.
            GameCenter.rechargeMng.OnRechargeDoubleUpdate += Refresh;
            GameCenter.rechargeMng.OnRechargeSuccEvent += Refresh;
        }
        else
        {
            GameCenter.rechargeMng.OnRechargeDoubleUpdate -= Refresh;
            GameCenter.rechargeMng.OnRechargeSuccEvent -= Refresh;
        }
    }

    private void OnClickOpenVip(GameObject _obj)
    {
        // Closes first, then notifies the listener, which in VipRechargeMainWnd switches to the
        // VIP sub-window.
        CloseUI();
        if(OnOpenVipEvent != null)
        {
            OnOpenVipEvent();
        }
    }

    //刷新界面
    private void Refresh()
    {
        // Sorts the manager's shared list in place, so the new order is also seen by any other
        // code reading rechargeInfoList.
        GameCenter.rechargeMng.rechargeInfoList.Sort(RechargeComparer.Instance);
        List<RechargeInfo> list = GameCenter.rechargeMng.rechargeInfoList;
        for (int i = 0; i < list.Count; i++)
        {
            if (!allItems.ContainsKey(i))
            {
                SingleRecharge item = CreateNew(list[i], grid.transform);
                item.SetData(list[i]);
                allItems.Add(i, item);
            }
            else
            {
                allItems[i].SetData(list[i]);
                allItems[i].gameObject.SetActive(true);
            }
        }

        if (grid != null)
        {
            grid.Reposition();
        }
    }

    //创建一个新物体
    public SingleRecharge CreateNew(RechargeInfo _info, Transform _parent)
    {
        // The parent is set after instantiation, so local position and scale are reset to put the
        // copy at the grid origin before Reposition lays it out.
        SingleRecharge item = GameObject.Instantiate(prefab);
        item.transform.parent = _parent;
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;
        item.gameObject.SetActive(true);

        return item;
    }
}
