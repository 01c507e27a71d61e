/*
 * Orders enemies by enemyState and then by enemyLev, both high to low, by comparing y with x; a
 * null compares equal.
 */
using System.Collections.Generic;

/// <summary>
/// 仇人排序：在线的在前，同状态按等级从高到低
/// </summary>
public class NewMyEnemyComparer : IComparer<EnemyData>
{
	public static readonly NewMyEnemyComparer Instance = new NewMyEnemyComparer();

	public int Compare(EnemyData _x, EnemyData _y)
	{
		if (_x == null || _y == null) return 0;
		int c = _y.enemyState.CompareTo(_x.enemyState);
		return c != 0 ? c : _y.enemyLev.CompareTo(_x.enemyLev);
	}
}
