/*
 * A config row with an id, a scene id, a name and a list of reward ids, plus a table that keeps
 * the rows in a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/abyssboxconfig）
/// </summary>
public class AbyssBoxRef
{
	public int id;
	public int sceneId;
	public string name = string.Empty;
	public List<int> rewardList = new List<int>();
}

/// <summary>
/// 配置表（AbyssBoxRef 的行表）
/// </summary>
public class AbyssBoxRefTable : AssetTable
{
	public List<AbyssBoxRef> infoList = new List<AbyssBoxRef>();
}
