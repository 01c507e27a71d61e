using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class OnlineRewardRef
{
	public int id;
	public int time;
	public int boxId;
	public string des;
}

/// <summary>
/// 配置表（OnlineRewardRef 的行表）
/// </summary>
public class OnlineRewardRefTable : AssetTable
{
	public List<OnlineRewardRef> infoList = new List<OnlineRewardRef>();
}
