using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class ServerMSGRef
{
	public int id;
	public string des;
}

/// <summary>
/// 配置表（ServerMSGRef 的行表）
/// </summary>
public class ServerMSGRefTable : AssetTable
{
	public List<ServerMSGRef> infoList = new List<ServerMSGRef>();
}
