/*
 * Holds one dress configuration row and DressConfigRefTable, an AssetTable whose infoList carries
 * those rows.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/dressConfig）
/// </summary>
public class DressConfigRef
{
	public int id;
	/// <summary>
	/// Strings start as string.Empty and lists as empty lists, so a newly constructed row has no
	/// null members.
	/// </summary>
	public string dressName = string.Empty;
	public string dressIcon = string.Empty;
	public string des = string.Empty;
	public int dressItem;
	public int prof;
	public int maxLv;
	public int upgradeItem;
	public int baseupgradeNum;
	public int incUpgradeNum;
	public List<int> dressEquip = new List<int>();
	public List<TitlesProp> baseProp = new List<TitlesProp>();
	public List<TitlesProp> upgradeProp = new List<TitlesProp>();
}

/// <summary>
/// 配置表（DressConfigRef 的行表）
/// </summary>
public class DressConfigRefTable : AssetTable
{
	public List<DressConfigRef> infoList = new List<DressConfigRef>();
}
