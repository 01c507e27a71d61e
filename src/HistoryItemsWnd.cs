/*
 * Shows the history list as rows in a grid and rebuilds it on open and whenever the friend manager
 * raises its history or friends update events. Rows are cached by list index and reused. Each
 * refresh hides every cached row, refills the manager's shared historyList from HistoryDictionary
 * and sorts it. It then fills or creates one row per entry and repositions the grid.
 */
using UnityEngine;
using System.Collections.Generic;

public class HistoryItemsWnd : GUIBase
{
    /// <summary>
    /// Keys run from 0 to Count-1 with no gaps, because rows are added only at the first missing
    /// index while i counts up from 0. HideAllDate relies on this when it indexes by position.
    /// </summary>
    private Dictionary<int, HistorySingle> historyAllItems = new Dictionary<int, HistorySingle>();

    public GameObject closeHistoryBtn;//关闭按钮

    public GameObject addAllHisBtn;//全部添加

    public UIExGrid historygrid;

    /// <summary>
    /// Handlers are assigned with =, which replaces any handler already on those buttons.
    /// </summary>
    private void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.LEVEL1;

        if (closeHistoryBtn != null)
        {
            UIEventListener.Get(closeHistoryBtn.gameObject).onClick = CloseHistoryWnd;
        }

        if (addAllHisBtn != null)
        {
            UIEventListener.Get(addAllHisBtn.gameObject).onClick = AddAllHistory;
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        RefreshHistory();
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
            GameCenter.newMyFriendMng.OnHistoryInfoUpdate += RefreshHistory;

            GameCenter.newMyFriendMng.OnMyFriendsInfoUpdate += RefreshHistory;
        }
        else
        {
            GameCenter.newMyFriendMng.OnHistoryInfoUpdate -= RefreshHistory;

            GameCenter.newMyFriendMng.OnMyFriendsInfoUpdate -= RefreshHistory;
        }
    }

    private void CloseHistoryWnd(GameObject _go)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.HISTORYITEMS);
    }

    private void AddAllHistory(GameObject _go)
    {
        GameCenter.myFriendMng.C2S_RequestFriends(MyFriendActionType.AskForHistoryAdd);
    }

    public void RefreshHistory()
    {
        HideAllDate();

        FDictionary HistoryDictionary = GameCenter.newMyFriendMng.HistoryDictionary;

        // historyList belongs to the manager and is emptied and refilled here on every refresh.
        GameCenter.newMyFriendMng.historyList.Clear();

        foreach (var key in HistoryDictionary.Keys)
        {
            GameCenter.newMyFriendMng.historyList.Add(HistoryDictionary[key] as HistoryData);

            GameCenter.newMyFriendMng.historyList.Sort(NewHistoryComparer.Instance);
        }

        // Cached rows past the new list length stay hidden by HideAllDate. For example, with 5
        // cached rows and 3 entries, rows 3 and 4 remain inactive.
        for (int i = 0; i < GameCenter.newMyFriendMng.historyList.Count; i++)
        {
            if (!historyAllItems.ContainsKey(i))
            {
                HistorySingle single = HistorySingle.CreateNewHistory(GameCenter.newMyFriendMng.historyList[i], historygrid.transform);

                historyAllItems.Add(i, single);
            }
            else
            {
                historyAllItems[i].HistorySetData(GameCenter.newMyFriendMng.historyList[i]);

                historyAllItems[i].gameObject.SetActive(true);
            }
        }

        if (historygrid != null)
        {
            historygrid.Reposition();
        }

    }


    private void HideAllDate()
    {
        for (int i = 0; i < historyAllItems.Count; i++)
        {
            historyAllItems[i].gameObject.SetActive(false);
        }
    }

}
