/*
 * A config row with a drop content id, a description, an entourage id to show and three separate
 * weapon ids to show, plus a table that keeps the rows in a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/chargeFirstConfig）
/// </summary>
public class ChargeFirstRef
{
	public int id;
	public int dropContentId;
	public string des = string.Empty;
	public int showEntourage;
	public int showWeaponWarrior;
	public int showWeaponKnight;
	public int showWeaponWizard;
}

/// <summary>
/// 配置表（ChargeFirstRef 的行表）
/// </summary>
public class ChargeFirstRefTable : AssetTable
{
	public List<ChargeFirstRef> infoList = new List<ChargeFirstRef>();
}
