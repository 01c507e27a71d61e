/*
 * Shows the player's camp entourage as a grid of reused rows. Awake asks the camp manager for
 * employ info. HandEvent ties Refresh to the camp employ event and to backpack updates, so each of
 * them rebuilds the rows from MyCampInfo.EntourageList.
 */
using System.Collections.Generic;
using UnityEngine;

public class CountryEntourageWnd : GUIBase
{
    public UIGrid uiFather;

    private Dictionary<int, CountryEnItem> allItems = new Dictionary<int, CountryEnItem>();

    void Awake()
    {
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;
        // Refresh runs only from the two bound events, so nothing is drawn until one of them
        // fires.
        GameCenter.campMng.C2S_AskEmployInfo();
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
            GameCenter.campMng.OnGetCountryEmployEvent += Refresh;
            GameCenter.inventoryMng.OnBackpackUpdate += Refresh;
        }
        else
        {
            GameCenter.campMng.OnGetCountryEmployEvent -= Refresh;
            GameCenter.inventoryMng.OnBackpackUpdate -= Refresh;
        }
    }

    /// <summary>
    /// Rows are keyed by list index and are never removed. Every cached row is hidden first. Then
    /// each entry either creates a row under uiFather or refills the cached one, and shows it. With
    /// 5 cached rows and 3 entries, rows 0–2 are refilled and shown, and rows 3–4 stay hidden.
    /// </summary>
    private void Refresh()
    {
        CampInfo _info = GameCenter.campMng.MyCampInfo;
        //先全部隐藏
        for (int i = 0; i < allItems.Count; ++i)
        {
            if (allItems[i] != null)
            {
                allItems[i].gameObject.SetActive(false);
            }
        }

        for (int i = 0; i < _info.EntourageList.Count; ++i)
        {
            if (!allItems.ContainsKey(i))
            {
                CountryEnItem _item = CountryEnItem.CreateNew(uiFather.transform);
                _item.SetData(_info.EntourageList[i]);
                allItems[i] = _item;
            }
            else
            {
                allItems[i].SetData(_info.EntourageList[i]);
            }
            allItems[i].gameObject.SetActive(true);
        }
        // Re-lays out the grid after the visibility changes.
        uiFather.Reposition();
    }

    public void CloseThis()
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.COUNTRYENTOURAGEWND);
    }
}
