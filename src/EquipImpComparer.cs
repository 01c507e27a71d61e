/*
 * Shared comparer that sorts reward info by ID; the instance is created on first use.
 */
using System.Collections.Generic;

/// <summary>
/// 装备提升奖励按ID升序
/// </summary>
public class EquipImpComparer : IComparer<EquipImpRewardInfo>
{
	static EquipImpComparer instance;
	public static EquipImpComparer Instance
	{
		get
		{
			if (instance == null) instance = new EquipImpComparer();
			return instance;
		}
	}

	public int Compare(EquipImpRewardInfo _x, EquipImpRewardInfo _y)
	{
		// A null on either side compares equal to anything.
		if (_x == null || _y == null) return 0;
		return _x.ID.CompareTo(_y.ID);
	}
}
