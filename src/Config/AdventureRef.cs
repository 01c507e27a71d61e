/*
 * A config row with an id and three strings (name, picture and opendes), each starting empty, plus
 * a table that keeps the rows in a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/adventure）
/// </summary>
public class AdventureRef
{
	public int id;
	public string name = string.Empty;
	public string pic = string.Empty;
	public string opendes = string.Empty;
}

/// <summary>
/// 配置表（AdventureRef 的行表）
/// </summary>
public class AdventureRefTable : AssetTable
{
	public List<AdventureRef> infoList = new List<AdventureRef>();
}
