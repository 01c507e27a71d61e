using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class PetGorwItemRef
{
	public int id;
	public int itemId;
}

/// <summary>
/// 配置表（PetGorwItemRef 的行表）
/// </summary>
public class PetGorwItemRefTable : AssetTable
{
	public List<PetGorwItemRef> infoList = new List<PetGorwItemRef>();
}
