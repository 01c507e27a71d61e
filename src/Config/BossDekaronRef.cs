/*
 * A config row with a name, an icon string and a needitem id, plus a table that keeps the rows in
 * a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/bossdekaron）
/// </summary>
public class BossDekaronRef
{
	public int id;
	public string name = string.Empty;
	public string icon = string.Empty;
	public int needitem;
}

/// <summary>
/// 配置表（BossDekaronRef 的行表）
/// </summary>
public class BossDekaronRefTable : AssetTable
{
	public List<BossDekaronRef> infoList = new List<BossDekaronRef>();
}
