/*
 * Defines one config row of item, experience and count values, and a table that keeps such rows in
 * a list.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class MainCityHangUpRef
{
	public int item;
	public int exp;
	public int loadingTimes;
	public int times;
}

/// <summary>
/// 配置表（MainCityHangUpRef 的行表）
/// </summary>
public class MainCityHangUpRefTable : AssetTable
{
	public List<MainCityHangUpRef> infoList = new List<MainCityHangUpRef>();
}
