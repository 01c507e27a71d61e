using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class NPCActionRef
{
	public int actionId;
}

/// <summary>
/// 配置表（NPCActionRef 的行表）
/// </summary>
public class NPCActionRefTable : AssetTable
{
	public List<NPCActionRef> infoList = new List<NPCActionRef>();
}
