/*
 * A dungeon row with name and icon, separate normal and hard level and amount values, and open
 * task conditions; StoryDungeonRefTable holds these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class StoryDungeonRef
{
	public int id;
	public string name;
	public string icon;
	public int normalLev;
	public int hardLev;
	public int consume;
	public int normalamount;
	public int hardamount;
	public int opentask;
	public int opentaskstep;
	public int hardopenlevel;
}

/// <summary>
/// 配置表（StoryDungeonRef 的行表）
/// </summary>
public class StoryDungeonRefTable : AssetTable
{
	public List<StoryDungeonRef> infoList = new List<StoryDungeonRef>();
}
