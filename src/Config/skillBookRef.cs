using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class skillBookRef
{
	public int id;
}

/// <summary>
/// 配置表（skillBookRef 的行表）
/// </summary>
public class skillBookRefTable : AssetTable
{
	public List<skillBookRef> infoList = new List<skillBookRef>();
}
