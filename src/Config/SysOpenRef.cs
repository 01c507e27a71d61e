/*
 * A system-open row with sysId, tab, display strings and open level, task and step conditions;
 * SysOpenRefTable holds these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class SysOpenRef
{
	public int id;
	public int sysId;
	public int tab;
	public string sysName;
	public string des;
	public string text;
	public string icon;
	public int openLvl;
	public int openTask;
	public int step;
	public int guildId;
	public int position;
}

/// <summary>
/// 配置表（SysOpenRef 的行表）
/// </summary>
public class SysOpenRefTable : AssetTable
{
	public List<SysOpenRef> infoList = new List<SysOpenRef>();
}
