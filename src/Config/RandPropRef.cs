using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class RandPropRef
{
	public int id;
	public int propType;
	public int propVal;
	public int quality;
	public int gs;
}

/// <summary>
/// 配置表（RandPropRef 的行表）
/// </summary>
public class RandPropRefTable : AssetTable
{
	public List<RandPropRef> infoList = new List<RandPropRef>();
}
