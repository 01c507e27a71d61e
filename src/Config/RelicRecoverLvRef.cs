/*
 * Holds a row of five int fields; RelicRecoverLvRefTable is the asset table whose infoList keeps
 * these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class RelicRecoverLvRef
{
	public int recoverId;
	public int recoverNum;
	public int itemNum;
	public int price;
	public int proup;
}

/// <summary>
/// 配置表（RelicRecoverLvRef 的行表）
/// </summary>
public class RelicRecoverLvRefTable : AssetTable
{
	public List<RelicRecoverLvRef> infoList = new List<RelicRecoverLvRef>();
}
