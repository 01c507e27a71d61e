/*
 * Window that lists server lines and lets the player move to one. HandEvent binds Refresh to the
 * manager's OnLineInfoUpdate. Refresh sorts the manager's list, then reuses or creates one
 * ChangeLineUI row per entry. Clicking a row stores its ChangeLineInfo in curDate through the
 * listener parameter and shows the confirm button. Confirming requests a move to that line;
 * closing clears the selection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChangeLineWnd : SubWnd
{
    public GameObject closeBtn;
    public GameObject sureBtn;
    public UIGrid grid;
    /// <summary>
    /// Rows are keyed by their index in the sorted list and are never removed, only hidden and
    /// reused.
    /// </summary>
    Dictionary<int, ChangeLineUI> allItems = new Dictionary<int, ChangeLineUI>();
    protected ChangeLineInfo curDate;

    void Awake()
    {
        UIEventListener.Get(closeBtn.gameObject).onClick = OnClickClose;
        UIEventListener.Get(sureBtn.gameObject).onClick = OnClickSure;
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
        if (_bind)
        {
            GameCenter.changeLineMng.OnLineInfoUpdate += Refresh;
        }
        else
        {
            GameCenter.changeLineMng.OnLineInfoUpdate -= Refresh;
        }
    }

    private void OnClickClose(GameObject _obj)
    {
        curDate = null;
        CloseUI();
    }

    private void OnClickSure(GameObject _obj)
    {
        if (curDate != null)
        {
            GameCenter.changeLineMng.C2S_RequestFlyLine(curDate.LineID);
        }
    }

    private void Refresh()
    {
        HideItems();
        // Sorts the manager's own list in place, so other readers of lineInfoList also see the
        // sorted order.
        GameCenter.changeLineMng.lineInfoList.Sort(LineComparer.Instance);
        var lineInfoList = GameCenter.changeLineMng.lineInfoList;
        for (int i = 0; i < lineInfoList.Count; i++)
        {
            // For example, after an earlier refresh with 5 lines, a refresh with 3 refills rows 0
            // to 2, while rows 3 and 4 stay hidden from HideItems.
            if (!allItems.ContainsKey(i))
            {
                ChangeLineUI item = ChangeLineUI.CreateNew(lineInfoList[i], grid.transform,RefreshLineItem);
                allItems.Add(i, item);

            }
            else
            {
                allItems[i].SetData(lineInfoList[i],RefreshLineItem);
                allItems[i].gameObject.SetActive(true);
            }
        }
        if (grid != null)
        {
            grid.Reposition();
        }
        // The selection survives a refresh, so the confirm button stays visible when a line was
        // already picked.
        if (curDate != null)
        {
            sureBtn.SetActive(true);
        }
        else
        {
            sureBtn.SetActive(false);
        }
    }

    public void RefreshLineItem(GameObject go)
    {
        ChangeLineInfo date = UIEventListener.Get(go).parameter as ChangeLineInfo;
        curDate = date;
        if (curDate != null)
        {
            sureBtn.SetActive(true);
        }
        else
        {
            sureBtn.SetActive(false);
        }
    }

    private void HideItems()
    {
        // Indexing 0..Count-1 relies on Refresh adding keys contiguously from 0.
        for (int i = 0; i < allItems.Count; i++)
        {
            if(allItems[i] != null)
                allItems[i].gameObject.SetActive(false);
        }
    }
}
