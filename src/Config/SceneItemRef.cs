using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class SceneItemRef
{
	public int id;
}

/// <summary>
/// 配置表（SceneItemRef 的行表）
/// </summary>
public class SceneItemRefTable : AssetTable
{
	public List<SceneItemRef> infoList = new List<SceneItemRef>();
}
