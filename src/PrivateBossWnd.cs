/*
 * Lists one PrivateBossItem per private-boss config entry and keeps their counts current by
 * refreshing on every backpack update; the window closes as soon as the main player starts moving.
 */
using UnityEngine;
using System.Collections.Generic;

public class PrivateBossWnd : GUIBase {

    public UIGrid uiFather;
    private Dictionary<int, PrivateBossItem> allItems = new Dictionary<int, PrivateBossItem>();

	void Awake () {
        this.mutualExclusion = true;
	}

    protected override void OnOpen()
    {
        base.OnOpen();
        Refresh();
      
    }

    protected override void OnClose()
    {
        base.OnClose();
    
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        // Handlers are bound and unbound in pairs, so a closed window stops reacting to inventory
        // changes and movement.
        if (_bind)
        {
            GameCenter.inventoryMng.OnBackpackUpdate += Refresh;
            GameCenter.curMainPlayer.OnMoveStart += OnMainPlayerMove;
        }
        else
        {
            GameCenter.inventoryMng.OnBackpackUpdate -= Refresh;
            GameCenter.curMainPlayer.OnMoveStart -= OnMainPlayerMove;
        }
    }

    void Refresh()
    {
        FDictionary pbd = ConfigMng.Instance.GetPrivateBoss();
        foreach (var item in pbd.Values)
        {
            BossDekaronRef bd = item as BossDekaronRef;
            // Rows are keyed by boss id, so each refresh reuses existing rows and creates rows
            // only for new ids; every row's SetData reruns to pick up new item counts.
            if(!allItems.ContainsKey(bd.id))
            {
                PrivateBossItem info = PrivateBossItem.CreateNew(uiFather.transform);
                info.SetData(bd);
                allItems[bd.id] = info;
            }
            else
            {
                allItems[bd.id].SetData(bd);
            }
            // Reposition runs after each entry, laying out the grid for the rows added so far.
            if(uiFather!= null)
            {
                uiFather.Reposition();
            }
           
        }
    }

    protected void OnMainPlayerMove(bool _move)
    {
        // Only the start of movement (true) closes the window.
        if (_move == true)
        {
            CloseBossWnd();
        }
    }

    // close self..
    public void CloseBossWnd()
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.PRIVATEBOSS);
    }
}
