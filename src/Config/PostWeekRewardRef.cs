using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class PostWeekRewardRef
{
	public int id;
	public int dropid;
}

/// <summary>
/// 配置表（PostWeekRewardRef 的行表）
/// </summary>
public class PostWeekRewardRefTable : AssetTable
{
	public List<PostWeekRewardRef> infoList = new List<PostWeekRewardRef>();
}
