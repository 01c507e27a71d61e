/*
 * Holds a row with an id, a name, an icon and five int settings, and the AssetTable listing such
 * rows. It has no list members, so every field is a number or an empty string at construction.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/dungenGroupConfig）
/// </summary>
public class DungeonGroupRef
{
	public int id;
	public string name = string.Empty;
	public string icon = string.Empty;
	public int normalLev;
	public int hardLev;
	public int heroLev;
	public int freeTimes;
	public int light;
}

/// <summary>
/// 配置表（DungeonGroupRef 的行表）
/// </summary>
public class DungeonGroupRefTable : AssetTable
{
	public List<DungeonGroupRef> infoList = new List<DungeonGroupRef>();
}
