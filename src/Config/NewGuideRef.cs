/*
 * Holds a guide step row and its table. The row has nextId and level, task and guide step numbers,
 * lock, widget and window ids, and direction, expression and eType ints. It also has a text and a
 * float times.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class NewGuideRef
{
	public int id;
	public int nextId;
	public int level;
	public int taskID;
	public int taskStep;
	public int guildstep;
	public int islock;
	public int widgetID;
	/// <summary>
	/// tureClick is the only bool in this row, and it reads as false when unset.
	/// </summary>
	public bool tureClick;
	public int subWndType;
	public int direction;
	public int expression;
	public int eType;
	public string text;
	public float times;
}

/// <summary>
/// 配置表（NewGuideRef 的行表）
/// </summary>
public class NewGuideRefTable : AssetTable
{
	public List<NewGuideRef> infoList = new List<NewGuideRef>();
}
