/*
 * Orders blacklist entries by level from high to low, then by ordinal name; a null on either side
 * compares equal.
 */
using System.Collections.Generic;

/// <summary>
/// 黑名单排序：等级从高到低，同级按名字
/// </summary>
public class NewBlacklistComparer : IComparer<BlacklistData>
{
	public static readonly NewBlacklistComparer Instance = new NewBlacklistComparer();

	public int Compare(BlacklistData _x, BlacklistData _y)
	{
		if (_x == null || _y == null) return 0;
		int c = _y.blackListLev.CompareTo(_x.blackListLev);
		return c != 0 ? c : string.CompareOrdinal(_x.blackListName, _y.blackListName);
	}
}
