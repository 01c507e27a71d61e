/*
 * Lazily creates one shared comparer on the first Instance read; Compare orders by ID and treats a
 * null on either side as equal.
 */
using System.Collections.Generic;

/// <summary>
/// 充值档位按ID升序
/// </summary>
public class RechargeComparer : IComparer<RechargeInfo>
{
	static RechargeComparer instance;
	public static RechargeComparer Instance
	{
		get
		{
			if (instance == null) instance = new RechargeComparer();
			return instance;
		}
	}

	public int Compare(RechargeInfo _x, RechargeInfo _y)
	{
		if (_x == null || _y == null) return 0;
		return _x.ID.CompareTo(_y.ID);
	}
}
