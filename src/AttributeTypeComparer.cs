/*
 * Sorts AttributeTypeRef entries by their configured index, smallest first, through one shared
 * comparer instance.
 */
using System.Collections.Generic;

/// <summary>
/// 属性按配置的显示顺序（index）从小到大排
/// </summary>
public class AttributeTypeComparer : IComparer<AttributeTypeRef>
{
	public static readonly AttributeTypeComparer Instance = new AttributeTypeComparer();

	public int Compare(AttributeTypeRef _a, AttributeTypeRef _b)
	{
		return _a.index.CompareTo(_b.index);
	}
}
