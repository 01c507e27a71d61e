/*
 * Holds a row with name, furn key, EquipSlot, requirement, quality and unlock values;
 * PowerFurnRefTable is the asset table listing these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class PowerFurnRef
{
	public int id;
	public string name;
	public int furn;
	public EquipSlot equipment;
	public int req_prof;
	public int reqLv;
	public int quality;
	public int furnace;
	public int baseatt;
	public int unlock;
	public int unlockNum;
	public int unPrice;
}

/// <summary>
/// 配置表（PowerFurnRef 的行表）
/// </summary>
public class PowerFurnRefTable : AssetTable
{
	public List<PowerFurnRef> infoList = new List<PowerFurnRef>();
}
