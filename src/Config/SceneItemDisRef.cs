/*
 * Defines one config row that holds a scene id and a list of coordinates, and a table that keeps
 * such rows in a list.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class SceneItemDisRef
{
	public int id;
	public int sceneId;
	public List<int> disCoordinateList = new List<int>();
}

/// <summary>
/// 配置表（SceneItemDisRef 的行表）
/// </summary>
public class SceneItemDisRefTable : AssetTable
{
	public List<SceneItemDisRef> infoList = new List<SceneItemDisRef>();
}
