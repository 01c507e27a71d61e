/*
 * Sorts VIP gift entries by Level ascending through one lazily created shared comparer.
 */
using System.Collections.Generic;

/// <summary>
/// VIP礼包按等级升序
/// </summary>
public class VipComparer : IComparer<VipRechargeInfo>
{
	static VipComparer instance;
	public static VipComparer Instance
	{
		get
		{
			if (instance == null) instance = new VipComparer();
			return instance;
		}
	}

	public int Compare(VipRechargeInfo _x, VipRechargeInfo _y)
	{
		// A null on either side compares equal instead of throwing.
		if (_x == null || _y == null) return 0;
		return _x.Level.CompareTo(_y.Level);
	}
}
