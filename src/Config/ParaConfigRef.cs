using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class ParaConfigRef
{
	public int id;
	public string des;
	public float val;
}

/// <summary>
/// 配置表（ParaConfigRef 的行表）
/// </summary>
public class ParaConfigRefTable : AssetTable
{
	public List<ParaConfigRef> infoList = new List<ParaConfigRef>();
}
