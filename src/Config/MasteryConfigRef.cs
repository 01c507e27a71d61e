/*
 * Holds a mastery row with a name, an icon, openPlyLvl and a MasteryProp list, plus its table.
 * name and icon have no initializer, so they stay null until assigned.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class MasteryConfigRef
{
	public int id;
	public string name;
	public string icon;
	public int openPlyLvl;
	public List<MasteryProp> propList = new List<MasteryProp>();
}

/// <summary>
/// 配置表（MasteryConfigRef 的行表）
/// </summary>
public class MasteryConfigRefTable : AssetTable
{
	public List<MasteryConfigRef> infoList = new List<MasteryConfigRef>();
}
