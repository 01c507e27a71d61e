using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class NPCTypeRef
{
	public int id;
	public string res;
}

/// <summary>
/// 配置表（NPCTypeRef 的行表）
/// </summary>
public class NPCTypeRefTable : AssetTable
{
	public List<NPCTypeRef> infoList = new List<NPCTypeRef>();
}
