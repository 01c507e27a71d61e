/*
 * Sorts history newest first by comparing the time strings ordinally with the arguments swapped; a
 * null compares equal.
 */
using System.Collections.Generic;

/// <summary>
/// 历史记录排序：新的在前（historyTime 为 "yyyy-MM-dd HH:mm"，按字符比较即按时间比较）
/// </summary>
public class NewHistoryComparer : IComparer<HistoryData>
{
	public static readonly NewHistoryComparer Instance = new NewHistoryComparer();

	public int Compare(HistoryData _x, HistoryData _y)
	{
		if (_x == null || _y == null) return 0;
		return string.CompareOrdinal(_y.historyTime, _x.historyTime);
	}
}
