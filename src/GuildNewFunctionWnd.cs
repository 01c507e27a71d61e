/*
 * Shows a scrolling list of guild function entries, built from the guild function config table,
 * plus a shared tip panel that explains whichever entry is clicked. Opening the window sets a
 * reset flag and then refreshes. Later refreshes come from the guild red-box timer event bound in
 * HandEvent. Refresh creates one item per config id the first time it sees that id and reuses the
 * item afterwards. Each item is wired back to RefreshFunctionItem, which fills the tip text from
 * the clicked entry.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuildNewFunctionWnd : SubWnd
{
    /// <summary>
    /// Items are keyed by config id, so each id gets one instance that later refreshes update in
    /// place.
    /// </summary>
    private Dictionary<int, GuildNewFunctionUI> allItems;

    /// <summary>
    /// This is true only between OnOpen and the next Refresh, so only the first refresh after
    /// opening hides the tip and scrolls back to the top.
    /// </summary>
    private bool resetOnRefresh;

    public UIScrollView view;
    public UIGrid grid;

    public GuildNewFunctionUI prefab;

    public GameObject tipObj;
    public UILabel tipLabel;
    public GameObject closeTip;

    public GuildNewFunctionWnd()
    {
        allItems = new Dictionary<int, GuildNewFunctionUI>();
    }

    private void Awake()
    {
        if (closeTip != null)
        {
            UIEventListener.Get(closeTip.gameObject).onClick = CloseTip;

        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // This is set before Refresh so that this refresh, unlike the event-driven ones, starts
        // with the tip hidden and the scroll view reset.
        resetOnRefresh = true;
        Refresh();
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
            GameCenter.guildMng.OnGuildRedBoxTimerUpdate += Refresh;
        }
        else
        {
            GameCenter.guildMng.OnGuildRedBoxTimerUpdate -= Refresh;
        }
    }

    private void CloseTip(GameObject _obj)
    {
        if (tipLabel != null)
        {
            tipLabel.text = string.Empty;
        }

        if (tipObj != null)
        {
            tipObj.SetActive(false);
        }
    }

    private void Refresh()
    {
        // Event-driven refreshes leave an open tip visible.
        if (resetOnRefresh && tipObj != null)
        {
            tipObj.SetActive(false);
        }

        FDictionary groupActRefTable = ConfigMng.Instance.GetGuildFunctionRefTable();
        foreach (GuildFunctionRef refData in groupActRefTable.Values)
        {
            if (!allItems.ContainsKey(refData.id))
            {
                GuildNewFunctionUI groupActUI = CreateNew(groupActRefTable[refData.id] as GuildFunctionRef, grid.transform, RefreshFunctionItem);
                groupActUI.SetData(groupActRefTable[refData.id] as GuildFunctionRef, RefreshFunctionItem);

                allItems.Add(refData.id, groupActUI);
            }
            else
            {
                allItems[refData.id].SetData(groupActRefTable[refData.id] as GuildFunctionRef, RefreshFunctionItem);
                allItems[refData.id].gameObject.SetActive(true);
            }
        }

        if (grid != null)
        {
            // This lays out any newly created items before the scroll view is reset against the
            // new content.
            grid.Reposition();
        }

        if (resetOnRefresh && view != null)
        {
            view.ResetPosition();
        }

        resetOnRefresh = false;
    }

    public void RefreshFunctionItem(GameObject go)
    {
        // Expects the clicked object's listener parameter to hold the entry's GuildFunctionRef.
        GuildFunctionRef functionRef = UIEventListener.Get(go).parameter as GuildFunctionRef;

        if (tipObj != null)
        {
            tipObj.SetActive(true);
        }

        if (functionRef.type == GuildFunctionType.Receive)
        {
            if (tipLabel != null)
            {
                // Receive entries fill the #0# placeholder. Rank 0 means not ranked and gets a
                // fixed text; any other rank inserts its number, so the tip "Rank #0#" at rank 3
                // reads "Rank 3". In every branch, literal backslash-n pairs in the config text
                // become real line breaks.
                if (GameCenter.guildMng.GuildRanking == 0)
                {
                    tipLabel.text = functionRef.tips.Replace("#0#", "未上榜").Replace(@"\n", "\r\n");
                }
                else
                {
                    tipLabel.text = functionRef.tips.Replace("#0#", GameCenter.guildMng.GuildRanking.ToString()).Replace(@"\n", "\r\n");
                }
            }
        }
        else
        {
            if (tipLabel != null)
            {
                tipLabel.text = functionRef.tips.Replace(@"\n", "\r\n");
            }
        }
    }

    public GuildNewFunctionUI CreateNew(GuildFunctionRef _info,Transform _parent,UIEventListener.VoidDelegate _callback)
    {
        GuildNewFunctionUI ui = Instantiate(prefab);
        ui.transform.parent = _parent;
        ui.transform.localPosition = Vector3.zero;
        ui.transform.localScale = Vector3.one;
        ui.gameObject.SetActive(true);

        return ui;
    }
}
