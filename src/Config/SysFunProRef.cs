using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class SysFunProRef
{
	public int id;
	public int prbo;
	public string openTip;
	public string extraStr;
}

/// <summary>
/// 配置表（SysFunProRef 的行表）
/// </summary>
public class SysFunProRefTable : AssetTable
{
	public List<SysFunProRef> infoList = new List<SysFunProRef>();
}
