using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class SceneRef
{
	public int id;
	public string name;
	public SceneType sort;
}

/// <summary>
/// 配置表（SceneRef 的行表）
/// </summary>
public class SceneRefTable : AssetTable
{
	public List<SceneRef> infoList = new List<SceneRef>();
}
