/*
 * A relic row with display strings, item cost, level cap, skill and gs values and two RelicProp
 * lists; RelicRefTable lists these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class RelicRef
{
	public int id;
	public string name;
	public string icon;
	public string relicPic;
	public string intro;
	public int item_id;
	public int needed_item_num;
	public int maxLev;
	public int skill;
	public int gs;
	public int actpropgs;
	public List<RelicProp> propList = new List<RelicProp>();
	public List<RelicProp> actPropup = new List<RelicProp>();
}

/// <summary>
/// 配置表（RelicRef 的行表）
/// </summary>
public class RelicRefTable : AssetTable
{
	public List<RelicRef> infoList = new List<RelicRef>();
}
