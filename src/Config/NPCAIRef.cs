using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class NPCAIRef
{
	public int id;
	public int npcId;
	public int scene;
}

/// <summary>
/// 配置表（NPCAIRef 的行表）
/// </summary>
public class NPCAIRefTable : AssetTable
{
	public List<NPCAIRef> infoList = new List<NPCAIRef>();
}
