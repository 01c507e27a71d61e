/*
 * A config row with a position, a name, a picture, unlock item and count, an upgrade limit,
 * property values, an order, an open level and a list of upgrade quantities, plus a table that
 * keeps the rows in a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/diamond）
/// </summary>
public class DiamondRef
{
	public int id;
	public int diamondPosition;
	public string diamonName = string.Empty;
	public string picture = string.Empty;
	public int openItem;
	/// <summary>
	/// The field casing is mixed here (ItemNum, PropertyValue), so code that reads these fields
	/// must use the names exactly as written.
	/// </summary>
	public int ItemNum;
	public int upgradeLimit;
	public int property;
	public int PropertyValue;
	public int growth;
	public int order;
	public int openLev;
	public List<int> upgradeQuantityList = new List<int>();
}

/// <summary>
/// 配置表（DiamondRef 的行表）
/// </summary>
public class DiamondRefTable : AssetTable
{
	public List<DiamondRef> infoList = new List<DiamondRef>();
}
