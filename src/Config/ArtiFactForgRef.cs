/*
 * A config row with a name, a level range string, an equipment id and three material lists, plus a
 * small id-and-count pair type and a table that keeps the rows in a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/artifactForging）
/// </summary>
public class ArtiFactForgRef
{
	public int id;
	public string artifactsname = string.Empty;
	public string levelrange = string.Empty;
	public int equipment;
	/// <summary>
	/// All three lists hold the same ArtiFactMaterial pairs, each an item id with a count, and each
	/// list starts empty.
	/// </summary>
	public List<ArtiFactMaterial> materialOneList = new List<ArtiFactMaterial>();
	public List<ArtiFactMaterial> materialTwoList = new List<ArtiFactMaterial>();
	public List<ArtiFactMaterial> materialThreeList = new List<ArtiFactMaterial>();
}

/// <summary>
/// 神器锻造材料：物品id与数量
/// </summary>
public class ArtiFactMaterial
{
	public int materialOne;
	public int materialNum;
}

/// <summary>
/// 配置表（ArtiFactForgRef 的行表）
/// </summary>
public class ArtiFactForgRefTable : AssetTable
{
	public List<ArtiFactForgRef> infoList = new List<ArtiFactForgRef>();
}
