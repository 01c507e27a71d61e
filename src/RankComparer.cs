/*
 * Stateless comparer shared through one static Instance, which RankingMng uses to order each list
 * it receives.
 */
using System.Collections.Generic;

/// <summary>
/// 排行榜排序：名次从小到大（第 1 名在前）
/// </summary>
public class RankComparer : IComparer<RankingInfo>
{
	public static readonly RankComparer Instance = new RankComparer();

	public int Compare(RankingInfo _x, RankingInfo _y)
	{
		// A null on either side compares as equal, so null entries get no fixed place in the
		// sorted order.
		if (_x == null || _y == null) return 0;
		return _x.Rank.CompareTo(_y.Rank);
	}
}
