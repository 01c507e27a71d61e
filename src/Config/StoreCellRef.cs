/*
 * A store cell row with item, prof, cost, discount, buy limit, group and AuthorityType fields;
 * StoreCellRefTable holds these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class StoreCellRef
{
	public int id;
	public int itemId;
	public int prof;
	public int costType;
	public string costName;
	public int costNum;
	public int discountRate;
	public int buyLimits;
	public bool Only;
	public int groupNum;
	public AuthorityType authorityType;
	public int authorityLevel;
}

/// <summary>
/// 配置表（StoreCellRef 的行表）
/// </summary>
public class StoreCellRefTable : AssetTable
{
	public List<StoreCellRef> infoList = new List<StoreCellRef>();
}
