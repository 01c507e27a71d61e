/*
 * Holds a mount equipment row with an item id, quality, an upgrade material and its count, a
 * nextEquipment id and a MountProp list, plus its table. The name field is null until assigned.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class MountequipRef
{
	public int id;
	public string mountequipmentName;
	public int itemID;
	public int quality;
	public int upGradeMaterial;
	public int number;
	public int nextEquipment;
	public List<MountProp> mountequipPropList = new List<MountProp>();
}

/// <summary>
/// 配置表（MountequipRef 的行表）
/// </summary>
public class MountequipRefTable : AssetTable
{
	public List<MountequipRef> infoList = new List<MountequipRef>();
}
