/*
 * Holds a row with an id, text and pic strings, a welfaretype int and a contentId int, plus the
 * AssetTable holding such rows.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/welfare）
/// </summary>
public class FortressRef
{
	public int id;
	public string text = string.Empty;
	public string pic = string.Empty;
	public int welfaretype;
	public int contentId;
}

/// <summary>
/// 配置表（FortressRef 的行表）
/// </summary>
public class FortressRefTable : AssetTable
{
	public List<FortressRef> infoList = new List<FortressRef>();
}
