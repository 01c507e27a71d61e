/*
 * Defines a drop row with its own id, a dropContentId, a reward item id and count, and an int
 * list, plus the AssetTable that lists these rows.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/DropContentConfig）
/// </summary>
public class DropContentRef
{
	public int id;
	public int dropContentId;
	public int rewardItemId;
	public int rewardNum;
	/// <summary>
	/// Created empty, so a new row has a non-null list even when it holds no values.
	/// </summary>
	public List<int> profNeededList = new List<int>();
}

/// <summary>
/// 配置表（DropContentRef 的行表）
/// </summary>
public class DropContentRefTable : AssetTable
{
	public List<DropContentRef> infoList = new List<DropContentRef>();
}
