/*
 * Lists the single-recharge tiers and scrolls to a recommended one. Refresh runs on open and
 * whenever the manager's OnSingleChargeInfo or the info's OnSingleRechargeDate fires. It gets the
 * current SingleRechargeInfo lazily, rebuilds rows from SingleRechargeList by index, then adjusts
 * the clipped panel. Awake records the panel's starting local position, so every offset is
 * computed from that baseline rather than piling up across refreshes.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChargeSingleWnd : GUIBase
{
    /// <summary>
    /// Rows keyed by list index; created once and reused on later refreshes.
    /// </summary>
    private Dictionary<int, ChargeSingleItemUI> allItems = new Dictionary<int, ChargeSingleItemUI>();

    public UILabel activityTime;
    public UIScrollView view;
    public UIPanel panel;
    public UIGrid grid;
    public ChargeSingleItemUI prefab;           ///资源list
    public float panelDiffValue;                ///panel每一个格子的偏移量
    protected Vector3 panelLocalPosition;

    /// <summary>
    /// May still be null after Awake; Refresh fills it and subscribes once the manager has data.
    /// </summary>
    protected SingleRechargeInfo curSingleRechargeInfo;

    private void Awake()
    {
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;
        // Captured before any offset is applied so SetPaneloffset always moves relative to the
        // unscrolled position.
        panelLocalPosition = panel.transform.localPosition;
        curSingleRechargeInfo = GameCenter.rechargeRewardMng.CurSingleRechargeInfo;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        if (curSingleRechargeInfo != null)
        {
            Refresh();
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.rechargeRewardMng.OnSingleChargeInfo += Refresh;
            if (curSingleRechargeInfo != null)
            {
                // Subscribes only if the info already exists at bind time; otherwise Refresh
                // subscribes when it first obtains it, and the unbind branch removes it through
                // the same field.
                curSingleRechargeInfo.OnSingleRechargeDate += Refresh;
            }
        }
        else
        {
            GameCenter.rechargeRewardMng.OnSingleChargeInfo -= Refresh;
            if (curSingleRechargeInfo != null)
            {
                curSingleRechargeInfo.OnSingleRechargeDate -= Refresh;
            }
        }
    }

    private void Refresh()
    {
        if (curSingleRechargeInfo == null)
        {
            // The info may arrive after the window opened; the OnSingleChargeInfo event brings
            // control here to pick it up.
            curSingleRechargeInfo = GameCenter.rechargeRewardMng.CurSingleRechargeInfo;
            if (curSingleRechargeInfo == null) { return; }
            curSingleRechargeInfo.OnSingleRechargeDate += Refresh;
        }
        RefreshList();
        SetPaneloffset();
    }
    /// <summary>
    /// 刷新列表
    /// </summary>
    private void RefreshList()
    {
        // An activity that has not started leaves the rows and time label as they were, though
        // SetPaneloffset still runs afterwards.
        if (curSingleRechargeInfo.HasStart == 0) { return; }
        activityTime.text = curSingleRechargeInfo.StartTime +" ~ "+ curSingleRechargeInfo.EndTime;
        for (int i = 0; i < curSingleRechargeInfo.SingleRechargeList.Count; i++)
        {
            // Rows are reused by index; rows beyond a shorter list are hidden below.
            if (!allItems.ContainsKey(i))
            {
                // CreateNew only instantiates and parents the row; SetData fills it.
                ChargeSingleItemUI card = CreateNew(curSingleRechargeInfo.SingleRechargeList[i], grid.transform);
                card.SetData(curSingleRechargeInfo.SingleRechargeList[i]);
                allItems.Add(i, card);
            }
            else
            {
                allItems[i].SetData(curSingleRechargeInfo.SingleRechargeList[i]);
                allItems[i].gameObject.SetActive(true);
            }
        }
        foreach (KeyValuePair<int, ChargeSingleItemUI> pair in allItems)
        {
            if (pair.Key >= curSingleRechargeInfo.SingleRechargeList.Count)
            {
                pair.Value.gameObject.SetActive(false);
            }
        }
        if (grid != null)
        {
            grid.Reposition();
        }
    }
    /// <summary>
    /// 刷新面板偏移量
    /// </summary>
    private void SetPaneloffset()
    {
        // For example, with recommendIndex 4, ten tiers and panelDiffValue 100: 4 < 8, so the
        // offset is 300. clipOffset.y becomes -300 and the panel moves up 300, scrolling content
        // so the recommended row is near the top. Indexes of 1 or less leave the panel alone.
        int recommendIndex = GameCenter.rechargeRewardMng.UpdateRewardCanGet(GmRechargeType.SingleRecharge);
        if (recommendIndex > 1)
        {
            if (recommendIndex < curSingleRechargeInfo.SingleRechargeList.Count - 2)
            {
                float offectvalue = panelDiffValue*(recommendIndex-1);
                panel.clipOffset = new Vector2(0, -offectvalue);
                panel.transform.localPosition = new Vector3(panelLocalPosition.x, panelLocalPosition.y + offectvalue, panelLocalPosition.z);
            }
            else
            {
                // Near the end of the list, a fixed offset would overshoot, so the view is dragged
                // fully down (vertical amount 1) instead, but only when it can scroll vertically.
                if (view.shouldMoveVertically)
                {
                    view.SetDragAmount(0.01f, 1, false);
                }
            }
        }
    }

    public ChargeSingleItemUI CreateNew(st.net.NetBase.single_des _info, Transform _parent)
    {
        // Instantiating the prefab component clones its whole GameObject.
        ChargeSingleItemUI newSingleUI = GameObject.Instantiate(prefab);
        newSingleUI.transform.parent = _parent;
        newSingleUI.transform.localPosition = Vector3.zero;
        newSingleUI.transform.localScale = Vector3.one;
        // Activated explicitly so the copy shows whatever the prefab's own active state is.
        newSingleUI.gameObject.SetActive(true);
        return newSingleUI;
    }
}
