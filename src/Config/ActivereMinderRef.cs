/*
 * A config row with a name, a picture, a type, two system ids, two NPC ids and a level, plus a
 * table that keeps the rows in a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/Activereminder）
/// </summary>
public class ActivereMinderRef
{
	public int id;
	public string activeName = string.Empty;
	public string pic = string.Empty;
	public int type;
	public int sysId;
	public int sysIdTwo;
	public int npcId;
	public int npcIdTwo;
	/// <summary>
	/// Open and end times stay as raw strings and start out empty rather than null.
	/// </summary>
	public string opentime = string.Empty;
	public string endtime = string.Empty;
	public int lv;
}

/// <summary>
/// 配置表（ActivereMinderRef 的行表）
/// </summary>
public class ActivereMinderRefTable : AssetTable
{
	public List<ActivereMinderRef> infoList = new List<ActivereMinderRef>();
}
