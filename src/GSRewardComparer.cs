/*
 * Orders reward infos by ascending ID through a lazily created shared instance; a null on either
 * side compares as equal.
 */
using System.Collections.Generic;

/// <summary>
/// 战力冲刺奖励按ID升序
/// </summary>
public class GSRewardComparer : IComparer<GSRewardInfo>
{
	static GSRewardComparer instance;
	public static GSRewardComparer Instance
	{
		get
		{
			if (instance == null) instance = new GSRewardComparer();
			return instance;
		}
	}

	public int Compare(GSRewardInfo _x, GSRewardInfo _y)
	{
		if (_x == null || _y == null) return 0;
		return _x.ID.CompareTo(_y.ID);
	}
}
