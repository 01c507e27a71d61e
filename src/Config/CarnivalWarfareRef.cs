/*
 * Defines one config row with a description and a reward id, and a table that keeps such rows in a
 * list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/Carnival_Warfare）
/// </summary>
public class CarnivalWarfareRef
{
	public int id;
	public string des = string.Empty;
	public int reward;
}

/// <summary>
/// 配置表（CarnivalWarfareRef 的行表）
/// </summary>
public class CarnivalWarfareRefTable : AssetTable
{
	public List<CarnivalWarfareRef> infoList = new List<CarnivalWarfareRef>();
}
