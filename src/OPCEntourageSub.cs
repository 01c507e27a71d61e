/*
 * Shows the inspected player's entourage as a grid of cards built from the preview manager's
 * EntourageList, and rebuilds the grid each time an inspect reply arrives while the tab is bound.
 * Cards are pooled: Refresh first hides every existing card, clones the template only when the
 * pool is shorter than the data, then shows and fills one card per entry.
 */
using st.net.NetBase;
using System.Collections.Generic;
using UnityEngine;

public class OPCEntourageSub : SubWnd
{
    public UIGrid grid;
    public EntourageSingle entourage;
    public GameObject emptyObj;
    private List<EntourageSingle> entourageList = new List<EntourageSingle>();

    private void Start()
    {
    }

    /// <summary>
    /// Binding subscribes and refreshes at once, so data already held by the preview manager
    /// appears without waiting for the next reply. Unbinding removes the handler so a closed tab
    /// stops refreshing.
    /// </summary>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.previewManager.OnGotCurAskOpcInfo += Refresh;
            Refresh();
        }
        else
        {
            GameCenter.previewManager.OnGotCurAskOpcInfo -= Refresh;
        }
    }

    private void Refresh()
    {
        List<EntourageInfo> list = new List<EntourageInfo>();
        List<entourage_info_list> entourageList = GameCenter.previewManager.EntourageList;
        for (int i = 0; i < entourageList.Count; i++)
        {
            EntourageInfo item = new EntourageInfo(entourageList[i]);
            list.Add(item);
        }
        for (int i = 0; i < this.entourageList.Count; i++)
        {
            this.entourageList[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < list.Count; i++)
        {
            // The pool only grows. For example, 2 cached cards and 5 entries clone 3 more, while 5
            // cards and 2 entries leave 3 hidden.
            if (this.entourageList.Count < i + 1)
            {
                GameObject gameObject = Object.Instantiate(this.entourage.gameObject);
                EntourageSingle component = gameObject.GetComponent<EntourageSingle>();
                gameObject.transform.parent = grid.transform;
                gameObject.transform.localPosition = Vector3.zero;
                gameObject.transform.localScale = Vector3.one;
                this.entourageList.Add(component);
            }
            this.entourageList[i].gameObject.SetActive(true);
            this.entourageList[i].FillInfo(list[i]);
        }
        if (grid != null)
        {
            grid.Reposition();
        }
        if (emptyObj != null)
        {
            // The empty hint shows only when there are no entries.
            emptyObj.SetActive(list.Count == 0);
        }
    }
}
