/*
 * A config row with a scene id, a box level and name, a gs value and two reward ids, plus a table
 * that keeps the rows in a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/Boxingconfig）
/// </summary>
public class BoxingClubRef
{
	public int id;
	public int sceneId;
	public int boxLevel;
	public string boxName = string.Empty;
	public int gs;
	public int firstReward;
	public int customsReward;
}

/// <summary>
/// 配置表（BoxingClubRef 的行表）
/// </summary>
public class BoxingClubRefTable : AssetTable
{
	public List<BoxingClubRef> infoList = new List<BoxingClubRef>();
}
