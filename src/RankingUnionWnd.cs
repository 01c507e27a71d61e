/*
 * Picks which ranking data this window shows and leaves the drawing to the base window. Refresh
 * walks the rankingMng lists in a fixed priority order and stores the first non-empty one in the
 * inherited myInfoList before calling the base Refresh. Each row is then built through the union
 * row factory.
 */
using UnityEngine;

public class RankingUnionWnd : RankSubWnd
{

    /// <summary>
    /// Adds no events of its own; binding and unbinding pass straight to the base with the same
    /// flag.
    /// </summary>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
    }

    protected override void Refresh()
    {
        // The first list with any entries wins, so order decides what is shown. For example, if
        // worldFightList is empty and both campFightList and levList have entries, campFightList
        // is used.
        if (GameCenter.rankingMng.worldFightList.Count != 0)
        {
            myInfoList = GameCenter.rankingMng.worldFightList;
        }
        else if (GameCenter.rankingMng.campFightList.Count != 0)
        {
            myInfoList = GameCenter.rankingMng.campFightList;
        }
        else if (GameCenter.rankingMng.campFightThreeList.Count != 0)
        {
            myInfoList = GameCenter.rankingMng.campFightThreeList;
        }
        else if (GameCenter.rankingMng.levList.Count != 0)
        {
            myInfoList = GameCenter.rankingMng.levList;
        }
        else if (GameCenter.rankingMng.entourageFightList.Count != 0)
        {
            myInfoList = GameCenter.rankingMng.entourageFightList;
        }
        else if (GameCenter.rankingMng.wealthList.Count != 0)
        {
            myInfoList = GameCenter.rankingMng.wealthList;
        }
        else if (GameCenter.rankingMng.achievementList.Count != 0)
        {
            myInfoList = GameCenter.rankingMng.achievementList;
        }
        else if (GameCenter.rankingMng.campHonorList.Count != 0)
        {
            myInfoList = GameCenter.rankingMng.campHonorList;
        }
        else if (GameCenter.rankingMng.campHonorThreeList.Count != 0)
        {
            myInfoList = GameCenter.rankingMng.campHonorThreeList;
        }
        else if (GameCenter.rankingMng.militaryHonorList.Count != 0)
        {
            myInfoList = GameCenter.rankingMng.militaryHonorList;
        }
        else if (GameCenter.rankingMng.militaryHonorThreeList.Count != 0)
        {
            myInfoList = GameCenter.rankingMng.militaryHonorThreeList;
        }
        else if (GameCenter.rankingMng.warriorList.Count != 0)
        {
            myInfoList = GameCenter.rankingMng.warriorList;
        }
        else if (GameCenter.rankingMng.knightList.Count != 0)
        {
            myInfoList = GameCenter.rankingMng.knightList;
        }
        else if (GameCenter.rankingMng.mageList.Count != 0)
        {
            myInfoList = GameCenter.rankingMng.mageList;
        }
        else if (GameCenter.rankingMng.arenaList.Count != 0)
        {
            myInfoList = GameCenter.rankingMng.arenaList;
        }
        else if (GameCenter.rankingMng.admiredList.Count != 0)
        {
            myInfoList = GameCenter.rankingMng.admiredList;
        }
        
        // If every list is empty, no branch assigns, so myInfoList keeps whatever it already held
        // and the base redraws that.
        base.Refresh();
    }

    protected override RankingSingle CreateRankingSingle(RankingInfo _info, int _index, Transform _parent)
    {
        // The base calls this once per row with that row's info, index and parent.
        return RankingSingle.CreateNewUnion(_info, _index, _parent);
    }
}
