/*
 * Holds a chapter row with a name, an icon, diff and light ints and an idList of ints, and
 * DungeonChapterRefTable, whose infoList holds DungeonChapter rows.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/dungenChapter）
/// </summary>
public class DungeonChapter
{
	public int id;
	public string name = string.Empty;
	public string icon = string.Empty;
	public int diff;
	public int light;
	public List<int> idList = new List<int>();
}

/// <summary>
/// 配置表（DungeonChapter 的行表）
/// </summary>
public class DungeonChapterRefTable : AssetTable
{
	public List<DungeonChapter> infoList = new List<DungeonChapter>();
}
