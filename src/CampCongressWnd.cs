/*
 * Lists the congress vote candidates for the player's camp. Awake sends the congress request, and
 * each OnCongressRankEvent makes Refresh rebuild the list from MyCampInfo.RankList. Row views are
 * kept in allitems, keyed by list index, and reused across refreshes. All rows are hidden first,
 * then each index in the list is filled, created if missing, and shown. Rows beyond the current
 * list length stay hidden.
 */
using System.Collections.Generic;
using UnityEngine;

public class CampCongressWnd : SubWnd
{
    public UIButton checkRewardBtn;
    public UIGrid uiFather;
    public GameObject noVoteDes;
    public GameObject helpObj;


    /// <summary>
    /// Entries are only added, never removed, so a row made for an index lasts as long as the
    /// window.
    /// </summary>
    private Dictionary<int, CampCongressItem> allitems = new Dictionary<int, CampCongressItem> ();
    protected CampInfo myInfo
    {
        get { return GameCenter.campMng.MyCampInfo; }
    }
    private void Awake()
    {
        if (checkRewardBtn == null)
            Debug.Log("预制 checkRewardBtn 为空");
        if (uiFather == null)
            Debug.Log("预制 uiFather 为空");
        if (noVoteDes == null)
            Debug.Log("预制 noVoteDes 为空");
        if (helpObj == null)
            Debug.Log("预制 helpObj 为空");

        //请求国会投票信息
        GameCenter.campMng.C2S_AskCongress(CampAction.CONGRESS);
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        // The base window's flag decides whether Refresh is subscribed or unsubscribed.
        if (_bind)
        {
            GameCenter.campMng.OnCongressRankEvent += Refresh;
        }
        else
        {
            GameCenter.campMng.OnCongressRankEvent -= Refresh;
        }
    }

    private void OnDisble()
    {
        GameCenter.campMng.OnCongressRankEvent -= Refresh;
    }

    private void Refresh()
    {
        if (helpObj != null)
            helpObj.SetActive(false);

        //刷新列表前先全部移除
        for (int i = 0; i < allitems.Count; i++)
        {
            if (allitems[i] != null)
                allitems[i].gameObject.SetActive(false);
        }

        if (myInfo != null)
        {
            if (noVoteDes != null)
                noVoteDes.SetActive(myInfo.RankList.Count == 0);

            if (uiFather != null)
            {
                for (int i = 0; i < myInfo.RankList.Count; i++)
                {
                    if (!allitems.ContainsKey(i))
                    {
                        CampCongressItem _item = CampCongressItem.CreateNew(uiFather.transform);
                        _item.SetData(myInfo.RankList[i], myInfo.CanVote);
                        allitems[i] = _item;
                    }
                    else
                    {
                        allitems[i].SetData(myInfo.RankList[i], myInfo.CanVote);
                    }
                    allitems[i].gameObject.SetActive(true);
                }
                // Called once after the loop rather than per row, so the layout runs a single time
                // per refresh.
                uiFather.Reposition();
            }
        }
    }

    public void OpenHelpDes()
    {
        if (helpObj != null)
            helpObj.SetActive(true);
    }

    public void CloseHelpDes()
    {
        if (helpObj != null)
            helpObj.SetActive(false);
    }
}
