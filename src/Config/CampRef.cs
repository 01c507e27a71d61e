/*
 * A config row keyed by campId rather than id, with a name, a description, two icon strings and a
 * buff id, plus a table that keeps the rows in a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/CampConfig）
/// </summary>
public class CampRef
{
	public int campId;
	public string campName = string.Empty;
	public string campDes = string.Empty;
	public string campBigIcon = string.Empty;
	public string campSmallIcon = string.Empty;
	public int campBuffId;
}

/// <summary>
/// 配置表（CampRef 的行表）
/// </summary>
public class CampRefTable : AssetTable
{
	public List<CampRef> infoList = new List<CampRef>();
}
