/*
 * A config row for one level with a name, a list of EntourageProp entries and an exp value, plus a
 * table that keeps the rows in a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/achieveLevel）
/// </summary>
public class AchieveLevelRef
{
	public int level;
	public string achieveLevelName = string.Empty;
	public List<EntourageProp> achieveProp = new List<EntourageProp>();
	public int exp;						//升到下一级所需的成就经验
}

/// <summary>
/// 配置表（AchieveLevelRef 的行表）
/// </summary>
public class AchieveLevelRefTable : AssetTable
{
	public List<AchieveLevelRef> infoList = new List<AchieveLevelRef>();
}
