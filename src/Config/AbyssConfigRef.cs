/*
 * A config row with an id, a scene id, an explv value and a list of drop ids to show, plus a table
 * that keeps the rows in a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/abyssConfig）
/// </summary>
public class AbyssConfigRef
{
	public int id;
	public int sceneid;
	public int explv;
	public List<int> droplistShow = new List<int>();
}

/// <summary>
/// 配置表（AbyssConfigRef 的行表）
/// </summary>
public class AbyssConfigRefTable : AssetTable
{
	public List<AbyssConfigRef> infoList = new List<AbyssConfigRef>();
}
