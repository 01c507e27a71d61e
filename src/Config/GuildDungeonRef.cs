/*
 * Holds a guild dungeon row and its table. The row has an id, a name, a sceneID, a number, a
 * ronDays string, a picture, lists of leader boss, reward and preview ids, and a single
 * theLastBoss id.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/guildCopy）
/// </summary>
public class GuildDungeonRef
{
	public int id;
	public string teamCopyName = string.Empty;
	public int sceneID;
	public int number;
	/// <summary>
	/// ronDays is kept as raw text, and nothing in this class parses it.
	/// </summary>
	public string ronDays = string.Empty;
	public string pic = string.Empty;
	public List<int> leaderBossId = new List<int>();
	public int theLastBoss;
	public List<int> bossReward = new List<int>();
	public List<int> allLook = new List<int>();
}

/// <summary>
/// 配置表（GuildDungeonRef 的行表）
/// </summary>
public class GuildDungeonRefTable : AssetTable
{
	public List<GuildDungeonRef> infoList = new List<GuildDungeonRef>();
}
