/*
 * Holds a data row with an id, a name, several int ids, a gs value and a TitlesProp list, and an
 * AssetTable that keeps such rows in infoList.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/dressSuit）
/// </summary>
public class DressSuitRef
{
	public int id;
	public string dressName = string.Empty;
	public int prof;
	public int dressId;
	public int mountid;
	public int petId;
	public int gs;
	public List<TitlesProp> prop = new List<TitlesProp>();
}

/// <summary>
/// 配置表（DressSuitRef 的行表）
/// </summary>
public class DressSuitRefTable : AssetTable
{
	public List<DressSuitRef> infoList = new List<DressSuitRef>();
}
