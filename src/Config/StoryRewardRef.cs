/*
 * Holds a row with a task count, an int isEnd, display strings and three reward item fields;
 * StoryRewardRefTable holds these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class StoryRewardRef
{
	public int id;
	public int number;
	public int needTaskNum;
	public int isEnd;
	public string icon;
	public string plan;
	public string systemName;
	public string systemDes;
	public int rewardItemThree;
	public int rewardItemSix;
	public int rewardItemNine;
}

/// <summary>
/// 配置表（StoryRewardRef 的行表）
/// </summary>
public class StoryRewardRefTable : AssetTable
{
	public List<StoryRewardRef> infoList = new List<StoryRewardRef>();
}
