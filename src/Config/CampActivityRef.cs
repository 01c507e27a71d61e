/*
 * A config row linking a camp id, an NPC id, a system id and a type, plus a table that keeps the
 * rows in a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/campactivity）
/// </summary>
public class CampActivityRef
{
	public int id;
	public int campId;
	public int npcId;
	public int sysId;
	public int type;
}

/// <summary>
/// 配置表（CampActivityRef 的行表）
/// </summary>
public class CampActivityRefTable : AssetTable
{
	public List<CampActivityRef> infoList = new List<CampActivityRef>();
}
