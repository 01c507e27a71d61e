/*
 * A row whose fields beyond the int id are all strings; RankElementRefTable is the asset table
 * holding these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class RankElementRef
{
	public int id;
	public string rank;
	public string name;
	public string belong;
	public string fighting;
}

/// <summary>
/// 配置表（RankElementRef 的行表）
/// </summary>
public class RankElementRefTable : AssetTable
{
	public List<RankElementRef> infoList = new List<RankElementRef>();
}
