/*
 * Window that lists every mastery config row. Awake asks the server for mastery data. While events
 * are bound, mastery list updates, single mastery updates and backpack changes all call Refresh.
 * Rows are keyed by config id, so repeated refreshes re-fill existing rows instead of creating
 * duplicates.
 */
using System.Collections.Generic;
using UnityEngine;

public class MasteryWnd : SubWnd
{
    public UIGrid grid;
    Dictionary<int, MasterySingle> allItems = new Dictionary<int, MasterySingle>();
    void Awake()
    {
        GameCenter.masteryMng.C2S_RequestMastery();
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
            GameCenter.masteryMng.OnMasteryInfoListUpdate += Refresh;
            GameCenter.masteryMng.OnMasteryUpdate += Refresh;
            GameCenter.inventoryMng.OnBackpackUpdate += Refresh;
        }
        else
        {
            GameCenter.masteryMng.OnMasteryInfoListUpdate -= Refresh;
            GameCenter.masteryMng.OnMasteryUpdate -= Refresh;
            GameCenter.inventoryMng.OnBackpackUpdate -= Refresh;
        }
    }
    /// <summary>
    /// Walks the whole mastery table on every call. New ids get a fresh row under the grid, and
    /// known ids are re-filled and reactivated, then the grid is repositioned.
    /// </summary>
    public void Refresh()
    {
        var list = ConfigMng.Instance.GetMasteryRefTable();
        foreach (MasteryConfigRef masReff in list.Values)
        {
            if (!allItems.ContainsKey(masReff.id))
            {
                MasterySingle item = MasterySingle.CreateNew(list[masReff.id] as MasteryConfigRef,this.grid.transform);
                allItems.Add(masReff.id, item);
            }
            else
            {
                allItems[masReff.id].SetData(list[masReff.id] as MasteryConfigRef);
                allItems[masReff.id].gameObject.SetActive(true);
            }
        }
        if (grid != null)
        {
            grid.Reposition();
        }
    }
}
