/*
 * Fills the hero ranking sub-window from the open-service manager. On open, Refresh shows the
 * player's own rank or a no-rank marker and copies each hero entry into a fixed set of row
 * prefabs, then RefTimes starts the countdown. HandEvent ties Refresh to both hero update events,
 * so the rows redraw whenever the manager's hero data changes. Rows are found by list index, and
 * allItems remembers which prefab slots already hold data.
 */
using UnityEngine;
using System.Collections.Generic;
using XLua;
//===================== 全民争霸排行榜  =====================
[Hotfix]
public class HeroRankSubWnd : SubWnd
{
    /// <summary>
    /// Maps a list index to the prefab row already filled for it, so later refreshes refill and
    /// reactivate that row rather than adding it a second time.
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
            // The update event and the receive event both redraw the same way, so Refresh is
            // attached to each. The unbind branch must remove exactly these two handlers.
            GameCenter.openServiceMng.OnOpenHeroUpdate += Refresh;
            GameCenter.openServiceMng.OnReceiveOpenHeroUpdate += Refresh;
        }
        else
        {
            GameCenter.openServiceMng.OnOpenHeroUpdate -= Refresh;
            GameCenter.openServiceMng.OnReceiveOpenHeroUpdate -= Refresh;
        }
    }

    void RefTimes()
    {
        if (timerLab != null)
        {
            timerLab.gameObject.SetActive(true);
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
        // A rank of zero means the player is not on this ranking, so the rank label is hidden and
        // norankObj is shown in its place.
        if (GameCenter.openServiceMng.HeroMyRank != 0)
        {
            if (rankLab != null)
            {
                rankLab.gameObject.SetActive(true);
                rankLab.text = GameCenter.openServiceMng.HeroMyRank.ToString();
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
        List<OpenServiceHeroInfo> ls = GameCenter.openServiceMng.openHeroInfoList;
        
        for (int i = 0; i < ls.Count; i++)
        {
            if (!allItems.ContainsKey(i))
            {
                // Entries past the end of prefab, or whose slot is empty, get no row. With the
                // default seven-slot array, index 7 and above are not displayed and are not
                // recorded in allItems.
                if (i < prefab.Length && prefab[i] != null)
                {
                    prefab[i].HeroSetData(ls[i]);
                    allItems.Add(i, prefab[i]);
                }
                
            }
            else
            {
                allItems[i].HeroSetData(ls[i]);
                allItems[i].gameObject.SetActive(true);
            }
            
        }
        if (grid != null)
        {
            grid.Reposition();
        }
        
    }
}
