/*
 * A config row with a single box id beside a box id list and a ten-draw box id list, two prices,
 * counts, a free interval and a half-price flag, plus a table that keeps the rows in a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/draw）
/// </summary>
public class DrawRef
{
	public int id;
	public int openType;
	public List<int> boxIdList = new List<int>();
	public int boxId;
	public List<int> tenDrawBoxId = new List<int>();
	public int openPrice;
	public int tenPrice;
	public int dropTimes;
	public int freeInterval;
	public bool canHalfPrice;
}

/// <summary>
/// 配置表（DrawRef 的行表）
/// </summary>
public class DrawRefTable : AssetTable
{
	public List<DrawRef> infoList = new List<DrawRef>();
}
