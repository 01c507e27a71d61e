/*
 * Holds a dungeon row with two texts, int fields such as dugnengroupID, dungeonScene, cost, front
 * and first, a DungeonsType, a dropListShow id list and mosterModelID, and the table wrapping
 * these rows.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/dungenConfig）
/// </summary>
public class DungeonRef
{
	public int id;
	public string dungenName = string.Empty;
	public string dungeonDes = string.Empty;
	public int dugnengroupID;
	public int dungeonLvl;
	public int dungeonScene;
	/// <summary>
	/// As an enum field it defaults to 0 when unset, whether or not DungeonsType names that value.
	/// </summary>
	public DungeonsType dungeonsType;
	public int cost;
	public int front;
	public int first;
	public int firstnum;
	public List<int> dropListShow = new List<int>();
	public int mosterModelID;
}

/// <summary>
/// 配置表（DungeonRef 的行表）
/// </summary>
public class DungeonRefTable : AssetTable
{
	public List<DungeonRef> infoList = new List<DungeonRef>();
}
