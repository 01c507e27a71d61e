/*
 * Holds an event row with scene and level ints, openTime and endTime strings and an int nextTime,
 * plus its table. The time strings are stored as they are and not parsed here.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/EventConfig）
/// </summary>
public class KingSquareRef
{
	public int id;
	public int scene;
	public int level;
	public string openTime = string.Empty;
	public string endTime = string.Empty;
	public int nextTime;
}

/// <summary>
/// 配置表（KingSquareRef 的行表）
/// </summary>
public class KingSquareRefTable : AssetTable
{
	public List<KingSquareRef> infoList = new List<KingSquareRef>();
}
