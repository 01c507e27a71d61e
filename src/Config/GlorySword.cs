/*
 * Holds a per-level row with an item and its count, a price, a gs value and a GlorySwordProp list,
 * and GlorySwordTable holding the rows. The row has no id field, so level is its only identifying
 * int.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/glorySword）
/// </summary>
public class GlorySword
{
	public int level;
	public int item;
	public int itemnum;
	public int price;
	public int gs;
	public List<GlorySwordProp> valList = new List<GlorySwordProp>();
}

/// <summary>
/// 配置表（GlorySword 的行表）
/// </summary>
public class GlorySwordTable : AssetTable
{
	public List<GlorySword> infoList = new List<GlorySword>();
}
