/*
 * A suit row listing its item ids in suitItem and its SuitProp entries; SuitConfigRefTable holds
 * these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class SuitConfigRef
{
	public int id;
	public string name;
	public List<int> suitItem = new List<int>();
	public List<SuitProp> suitPropList = new List<SuitProp>();
}

/// <summary>
/// 配置表（SuitConfigRef 的行表）
/// </summary>
public class SuitConfigRefTable : AssetTable
{
	public List<SuitConfigRef> infoList = new List<SuitConfigRef>();
}
