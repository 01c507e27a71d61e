/*
 * Fills the level ranking sub-window from the open-service manager. On open, Refresh shows the
 * player's own level rank or a no-rank marker and copies each level entry into a fixed set of row
 * prefabs, then RefTimes starts the countdown. HandEvent ties Refresh to both level update events,
 * so the rows redraw whenever the manager's level data changes. Rows are found by list index, and
 * allItems remembers which prefab slots already hold data.
 */
using UnityEngine;
using System.Collections.Generic;
using XLua;
//===================== 全民争霸排行榜  =====================
[Hotfix]
public class LevelRankSubWnd : SubWnd
{
    /// <summary>
    /// Index-to-row map: once an index is recorded, later refreshes call LevelSetData on the same
    /// row and make it active.
    /// </summary>
    private  Dictionary<int, OpenServiceItemUI> allItems = new Dictionary<int, OpenServiceItemUI>();

    public UIGrid grid;
    [SerializeField]
    public OpenServiceItemUI[] prefab = new OpenServiceItemUI[7];
    public UITimer timerLab;

    public UILabel rankLab;

    public GameObject norankObj;

    private void Awake()
    {
        
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        Refresh();
        RefTimes();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind = true)
    {
        base.HandEvent( _bind);
        if (_bind)
        {
            // Both level events redraw through the same Refresh. The unbind branch mirrors these
            // lines so the manager keeps no handler after unbinding.
            GameCenter.openServiceMng.OnOpenLevelUpdate += Refresh;
            GameCenter.openServiceMng.OnReceiveOpenLevelUpdate += Refresh;
        }
        else
        {
            GameCenter.openServiceMng.OnOpenLevelUpdate -= Refresh;
            GameCenter.openServiceMng.OnReceiveOpenLevelUpdate -= Refresh;
        }
    }

    void RefTimes()
    {
        if (timerLab != null)
        {
            timerLab.gameObject.SetActive(true);
            // Unlike the whole-event countdown, this uses OpenServiceTimes, and a non-positive
            // value hides the label immediately.
            if (GameCenter.openServiceMng.OpenServiceTimes > 0)
            {
                timerLab.StartIntervalTimer(GameCenter.openServiceMng.OpenServiceTimes);
                timerLab.onTimeOut = (x) =>
                {
                    timerLab.gameObject.SetActive(false);
                };
            }
            else
            {
                timerLab.gameObject.SetActive(false);
            }
            
        }
    }

    void Refresh()
    {
        // LevelMyRank of zero is treated as unranked: the number label is hidden and norankObj is
        // shown instead.
        if (GameCenter.openServiceMng.LevelMyRank != 0)
        {
            if (rankLab != null)
            {
                rankLab.gameObject.SetActive(true);
                rankLab.text = GameCenter.openServiceMng.LevelMyRank.ToString();
            }
            if (norankObj != null)
            {
                norankObj.SetActive(false);
            }
        }
        else
        {
            if (rankLab != null)
            {
                rankLab.gameObject.SetActive(false);
            }
            if (norankObj != null)
            {
                norankObj.SetActive(true);
            }
        }
        List<OpenServiceInfo> ls = GameCenter.openServiceMng.openLevelInfoList;
        
        for (int i = 0; i < ls.Count; i++)
        {
            if (!allItems.ContainsKey(i))
            {
                // Only indexes inside prefab with a non-null slot are filled. With the default
                // seven slots, an eighth level entry and beyond are skipped and never enter
                // allItems.
                if (i < prefab.Length && prefab[i] != null)
                {
                    prefab[i].LevelSetData(ls[i]);
                    allItems.Add(i, prefab[i]);
                }
                
            }
            else
            {
                allItems[i].LevelSetData(ls[i]);
                allItems[i].gameObject.SetActive(true);
            }
        }
        if (grid != null)
        {
            grid.Reposition();
        }
    }
}
