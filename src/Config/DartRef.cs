/*
 * A config row with two pairs of open and end time strings, two lists of truck ids, a camp and an
 * NPC id, plus a table that keeps the rows in a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/Dartactivities）
/// </summary>
public class DartRef
{
	public int id;
	public int type;
	public string opentime = string.Empty;
	public string endtime = string.Empty;
	public string twoOpentime = string.Empty;
	public string twoEndtime = string.Empty;
	public List<int> uesTruckId = new List<int>();
	public List<int> killtruckId = new List<int>();
	public int camp;
	public int npcId;
}

/// <summary>
/// 配置表（DartRef 的行表）
/// </summary>
public class DartRefTable : AssetTable
{
	public List<DartRef> infoList = new List<DartRef>();
}
