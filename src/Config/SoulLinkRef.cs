/*
 * Defines one config row with page, opening-order and unlock values, and a table that keeps such
 * rows in a list.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class SoulLinkRef
{
	public int id;
	public int page;
	public int orderopen;
	public int unlockCondition;
	public int unlockNum;
}

/// <summary>
/// 配置表（SoulLinkRef 的行表）
/// </summary>
public class SoulLinkRefTable : AssetTable
{
	public List<SoulLinkRef> infoList = new List<SoulLinkRef>();
}
