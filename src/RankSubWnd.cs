/*
 * Shows one ranking at a time as pages of seven rows and lets the player flip between pages.
 * Binding subscribes SetPage to the ranking manager's update events. When one fires, SetPage takes
 * the list chosen by the manager's current ranklist id, sorts it, jumps to page one and copies
 * that page's rows into curList. Refresh then fills a pool of row widgets keyed by slot index,
 * creating rows only for slots not seen before and hiding the rest. The previous and next buttons
 * change CurPage, whose setter shows or hides them from the page count of the current list.
 */
using System.Collections.Generic;
using UnityEngine;

public class RankSubWnd : SubWnd
{
    protected Color myColor = Color.white;

    /// <summary>
    /// Row widgets pooled by slot index on the page (0 to 6 in the paging path), reused across
    /// pages and rankings so each slot's row is created once.
    /// </summary>
    protected Dictionary<int, RankingSingle> uiItems = new Dictionary<int, RankingSingle>();

    public UIScrollView view;
    public UIGrid clanGrid;

    public GameObject formerPage;
    public GameObject nextPage;

    protected int maxPage = 15;
    protected int curPage = 1;

    /// <summary>
    /// Rows of the page being shown, a slice of myInfoList rebuilt by ShowRankingList.
    /// </summary>
    protected List<RankingInfo> curList = new List<RankingInfo>();

    /// <summary>
    /// Full list of the selected ranking. SetPage assigns the manager's own list object, so sorting
    /// it here sorts the manager's list too.
    /// </summary>
    protected List<RankingInfo> myInfoList = new List<RankingInfo>();

    /// <summary>
    /// Setting the page also updates the flip buttons. The page count is the row count divided by
    /// seven, rounded up, so 15 rows give 3 pages and 14 give 2. The previous button shows only
    /// above page 1 and the next button only below the last page. With no rows the count is 0, so
    /// next stays hidden.
    /// </summary>
    protected int CurPage
    {
        get
        {
            return curPage;
        }
        set
        {
            curPage = value;

            int num = 0;
            int num2 = myInfoList.Count;
            num = ((num2 % 7 == 0) ? (num2 / 7) : (num2 / 7 + 1));
            if (value == 1 || value <= 1)
            {
                if (formerPage != null)
                {
                    formerPage.gameObject.SetActive(value: false);
                }
            }
            else if (formerPage != null)
            {
                formerPage.gameObject.SetActive(value: true);
            }

            if (value >= num)
            {
                if (nextPage != null)
                {
                    nextPage.gameObject.SetActive(value: false);
                }
            }
            else if (nextPage != null)
            {
                nextPage.gameObject.SetActive(value: true);
            }
        }
    }

    /// <summary>
    /// Hooks the flip buttons when they are assigned and starts a delayed first draw of whatever
    /// curList holds.
    /// </summary>
    private void Awake()
    {
        if (formerPage != null)
        {
            UIEventListener.Get(formerPage.gameObject).onClick = OnclickFormerFlip;
        }
        if (nextPage != null)
        {
            UIEventListener.Get(nextPage.gameObject).onClick = OnclickNextFlip;
        }
        StartCoroutine(startRefresh());
    }

    private System.Collections.IEnumerator startRefresh()
    {
        // Refresh runs once, 1.5 seconds after Awake, and loads no ranking; it only redraws
        // curList.
        yield return new WaitForSeconds(1.5f);
        Refresh();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            // Removing each handler before adding it keeps SetPage subscribed once per event even
            // when binding happens more than once.
            GameCenter.rankingMng.OnWorldFightUpdate -= SetPage;
            GameCenter.rankingMng.OnCampFightUpdate -= SetPage;
            GameCenter.rankingMng.OnCampFightThreeUpdate -= SetPage;
            GameCenter.rankingMng.OnLevUpdate -= SetPage;
            GameCenter.rankingMng.OnEntourageFightUpdate -= SetPage;
            GameCenter.rankingMng.OnWealthUpdate -= SetPage;
            GameCenter.rankingMng.OnAchievementUpdate -= SetPage;
            GameCenter.rankingMng.OnCampHonorUpdate -= SetPage;
            GameCenter.rankingMng.OnCampHonorThreeUpdate -= SetPage;
            GameCenter.rankingMng.OnMilitaryHonorUpdate -= SetPage;
            GameCenter.rankingMng.OnMilitaryHonorThreeUpdate -= SetPage;
            GameCenter.rankingMng.OnWarriorUpdate -= SetPage;
            GameCenter.rankingMng.OnKnightUpdate -= SetPage;
            GameCenter.rankingMng.OnMageUpdate -= SetPage;
            GameCenter.rankingMng.OnArenaUpdate -= SetPage;
            GameCenter.rankingMng.OnAdmiredUpdate -= SetPage;
            GameCenter.rankingMng.OnBoxUpdate -= SetPage;

            GameCenter.rankingMng.OnWorldFightUpdate += SetPage;
            GameCenter.rankingMng.OnCampFightUpdate += SetPage;
            GameCenter.rankingMng.OnCampFightThreeUpdate += SetPage;
            GameCenter.rankingMng.OnLevUpdate += SetPage;
            GameCenter.rankingMng.OnEntourageFightUpdate += SetPage;
            GameCenter.rankingMng.OnWealthUpdate += SetPage;
            GameCenter.rankingMng.OnAchievementUpdate += SetPage;
            GameCenter.rankingMng.OnCampHonorUpdate += SetPage;
            GameCenter.rankingMng.OnCampHonorThreeUpdate += SetPage;
            GameCenter.rankingMng.OnMilitaryHonorUpdate += SetPage;
            GameCenter.rankingMng.OnMilitaryHonorThreeUpdate += SetPage;
            GameCenter.rankingMng.OnWarriorUpdate += SetPage;
            GameCenter.rankingMng.OnKnightUpdate += SetPage;
            GameCenter.rankingMng.OnMageUpdate += SetPage;
            GameCenter.rankingMng.OnArenaUpdate += SetPage;
            GameCenter.rankingMng.OnAdmiredUpdate += SetPage;
            GameCenter.rankingMng.OnBoxUpdate += SetPage;
        }
        else
        {
            // Unbinding removes the same handlers, so the window stops reacting to ranking
            // updates.
            GameCenter.rankingMng.OnWorldFightUpdate -= SetPage;
            GameCenter.rankingMng.OnCampFightUpdate -= SetPage;
            GameCenter.rankingMng.OnCampFightThreeUpdate -= SetPage;
            GameCenter.rankingMng.OnLevUpdate -= SetPage;
            GameCenter.rankingMng.OnEntourageFightUpdate -= SetPage;
            GameCenter.rankingMng.OnWealthUpdate -= SetPage;
            GameCenter.rankingMng.OnAchievementUpdate -= SetPage;
            GameCenter.rankingMng.OnCampHonorUpdate -= SetPage;
            GameCenter.rankingMng.OnCampHonorThreeUpdate -= SetPage;
            GameCenter.rankingMng.OnMilitaryHonorUpdate -= SetPage;
            GameCenter.rankingMng.OnMilitaryHonorThreeUpdate -= SetPage;
            GameCenter.rankingMng.OnWarriorUpdate -= SetPage;
            GameCenter.rankingMng.OnKnightUpdate -= SetPage;
            GameCenter.rankingMng.OnMageUpdate -= SetPage;
            GameCenter.rankingMng.OnArenaUpdate -= SetPage;
            GameCenter.rankingMng.OnAdmiredUpdate -= SetPage;
            GameCenter.rankingMng.OnBoxUpdate -= SetPage;
        }
    }

    /// <summary>
    /// Each flip changes the page through the CurPage setter, which refreshes button visibility,
    /// then rebuilds the shown slice.
    /// </summary>
    private void OnclickFormerFlip(GameObject _obj)
    {
        CurPage--;
        ShowRankingList();
    }

    private void OnclickNextFlip(GameObject _obj)
    {
        CurPage++;
        ShowRankingList();
    }

    /// <summary>
    /// Picks the list for the manager's current ranklist id. An id not in the switch leaves the
    /// previous list in place.
    /// </summary>
    private void SetPage()
    {
        switch ((RankingDataType)GameCenter.rankingMng.RanklistID)
        {
            case RankingDataType.WorldFight:
                myInfoList = GameCenter.rankingMng.worldFightList;
                break;

            case RankingDataType.CampFightTwo:
                myInfoList = GameCenter.rankingMng.campFightList;
                break;

            case RankingDataType.CampFightThree:
                myInfoList = GameCenter.rankingMng.campFightThreeList;
                break;

            case RankingDataType.Lev:
                myInfoList = GameCenter.rankingMng.levList;
                break;

            case RankingDataType.EntourageFight:
                myInfoList = GameCenter.rankingMng.entourageFightList;
                break;

            case RankingDataType.Wealth:
                myInfoList = GameCenter.rankingMng.wealthList;
                break;

            case RankingDataType.Achievement:
                myInfoList = GameCenter.rankingMng.achievementList;
                break;

            case RankingDataType.CampHonorTwo:
                myInfoList = GameCenter.rankingMng.campHonorList;
                break;

            case RankingDataType.CampHonorThree:
                myInfoList = GameCenter.rankingMng.campHonorThreeList;
                break;

            case RankingDataType.MilitaryHonorTwo:
                myInfoList = GameCenter.rankingMng.militaryHonorList;
                break;

            case RankingDataType.MilitaryHonorThree:
                myInfoList = GameCenter.rankingMng.militaryHonorThreeList;
                break;

            case RankingDataType.Warrior:
                myInfoList = GameCenter.rankingMng.warriorList;
                break;

            case RankingDataType.Knight:
                myInfoList = GameCenter.rankingMng.knightList;
                break;

            case RankingDataType.Mage:
                myInfoList = GameCenter.rankingMng.mageList;
                break;

            case RankingDataType.Arena:
                myInfoList = GameCenter.rankingMng.arenaList;
                break;

            case RankingDataType.Admired:
                myInfoList = GameCenter.rankingMng.admiredList;
                break;

            case RankingDataType.Box:
                myInfoList = GameCenter.rankingMng.boxList;
                break;

            default:
                break;
        }
        // Rows are hidden first, so an empty or missing ranking clears the view. In that case the
        // page number and curList are left as they were.
        HideAllDate();
        if (myInfoList == null || myInfoList.Count == 0)
        {
            return;
        }
        // Sorting the whole list before slicing makes each page a contiguous run of the ranking
        // order. Resetting to page 1 also sets the buttons for the new list.
        myInfoList.Sort(RankComparer.Instance);
        CurPage = 1;
        ShowRankingList();
    }

    private void ShowRankingList()
    {
        // Copies indexes from (page-1)*7 up to page*7, exclusive. On page 2 of 15 rows that is
        // indexes 7 to 13, and page 3 gets only index 14.
        curList.Clear();
        for (int i = 0; i < myInfoList.Count; i++)
        {
            if (i < (CurPage - 1) * 7)
            {
                continue;
            }
            if (i >= CurPage * 7)
            {
                break;
            }
            curList.Add(myInfoList[i]);
        }
        Refresh();
    }

    protected virtual void Refresh()
    {
        HideAllDate();
        // Sorting again keeps the rows in comparer order even when curList was not built by
        // ShowRankingList, as in the delayed first draw.
        curList.Sort(RankComparer.Instance);
        for (int i = 0; i < curList.Count; i++)
        {
            // Slot i gets a new row the first time it is needed. Later pages refill that slot with
            // SetData and show it again after the hide above.
            if (!uiItems.ContainsKey(i))
            {
                RankingSingle rankingSingle = CreateRankingSingle(curList[i], i, clanGrid.transform);
                uiItems.Add(i, rankingSingle);
            }
            else
            {
                uiItems[i].SetData(curList[i]);
                uiItems[i].gameObject.SetActive(value: true);
            }
        }
        // Repositioning the grid and resetting the scroll view lay out the now-active rows and
        // return the view to its start.
        if (clanGrid != null)
        {
            clanGrid.Reposition();
        }
        if (view != null)
        {
            view.ResetPosition();
        }
    }

    /// <summary>
    /// Subclasses can override this to build a different row widget. The base version passes the
    /// row data, slot index and grid transform to RankingSingle.CreateNewUnion.
    /// </summary>
    protected virtual RankingSingle CreateRankingSingle(RankingInfo _info, int _index, Transform _parent)
    {
        return RankingSingle.CreateNewUnion(_info, _index, _parent);
    }

    /// <summary>
    /// Deactivates every pooled row. Refresh then reactivates only the slots the current page uses,
    /// so slots past the page's last row stay hidden.
    /// </summary>
    private void HideAllDate()
    {
        foreach (RankingSingle value in uiItems.Values)
        {
            value.gameObject.SetActive(value: false);
        }
    }
}
