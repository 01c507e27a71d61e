/*
 * Holds a name and pic and two parallel reward, number and spend triples prefixed a and s;
 * SystemRetrieveRefTable holds these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class SystemRetrieveRef
{
	public int id;
	public string name;
	public string pic;
	public int aReward;
	public int aNumber;
	public int aSpend;
	public int sReward;
	public int sNumber;
	public int sSpend;
}

/// <summary>
/// 配置表（SystemRetrieveRef 的行表）
/// </summary>
public class SystemRetrieveRefTable : AssetTable
{
	public List<SystemRetrieveRef> infoList = new List<SystemRetrieveRef>();
}
