/*
 * A truck row with name, task, number, deposit item and two reward fields; TruckRefTable holds
 * these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TruckRef
{
	public int id;
	public string truckName;
	public int taskid;
	public int number;
	public int depositItemId;
	public int killreward;
	public int assistsreward;
}

/// <summary>
/// 配置表（TruckRef 的行表）
/// </summary>
public class TruckRefTable : AssetTable
{
	public List<TruckRef> infoList = new List<TruckRef>();
}
