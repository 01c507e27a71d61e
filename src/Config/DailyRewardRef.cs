/*
 * A config row keyed by day rather than id, with a drop content id, description, tip and icon
 * strings, and an int picture value, plus a table that keeps the rows in a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/dailyReward）
/// </summary>
public class DailyRewardRef
{
	public int day;
	public int dropContentId;
	public string des = string.Empty;
	public string daysTips = string.Empty;
	public string icon = string.Empty;
	public int pic;
}

/// <summary>
/// 配置表（DailyRewardRef 的行表）
/// </summary>
public class DailyRewardRefTable : AssetTable
{
	public List<DailyRewardRef> infoList = new List<DailyRewardRef>();
}
