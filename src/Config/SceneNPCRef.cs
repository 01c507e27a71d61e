using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class SceneNPCRef
{
	public int id;
	public string name;
	public string icon;
	/// <summary>NPC 功能（22 为不打开对话内容）</summary>
	public int function;
	public string talk;
	public int scene;
	public float x;
	public float y;
	public float z;
	public int dir;
	/// <summary>对话时镜头对准的偏移与距离，全为 0 表示不调整镜头</summary>
	public float focusX;
	public float focusY;
	public float focusDistance;
}

/// <summary>
/// 配置表（SceneNPCRef 的行表）
/// </summary>
public class SceneNPCRefTable : AssetTable
{
	public List<SceneNPCRef> infoList = new List<SceneNPCRef>();
}
