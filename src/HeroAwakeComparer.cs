/*
 * Compares awakening rewards by ascending ID through one lazily created shared instance. A null on
 * either side compares as equal.
 */
using System.Collections.Generic;

/// <summary>
/// 英雄觉醒奖励按ID升序
/// </summary>
public class HeroAwakeComparer : IComparer<HeroAwakeRewardInfo>
{
	static HeroAwakeComparer instance;
	public static HeroAwakeComparer Instance
	{
		get
		{
			if (instance == null) instance = new HeroAwakeComparer();
			return instance;
		}
	}

	public int Compare(HeroAwakeRewardInfo _x, HeroAwakeRewardInfo _y)
	{
		if (_x == null || _y == null) return 0;
		return _x.ID.CompareTo(_y.ID);
	}
}
