/*
 * Holds a row with item, level and text fields; RelicRecoveredRefTable is the asset table whose
 * infoList keeps these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class RelicRecoveredRef
{
	public int id;
	public int itemId;
	public int openLv;
	public int remaxLv;
	public string text;
}

/// <summary>
/// 配置表（RelicRecoveredRef 的行表）
/// </summary>
public class RelicRecoveredRefTable : AssetTable
{
	public List<RelicRecoveredRef> infoList = new List<RelicRecoveredRef>();
}
