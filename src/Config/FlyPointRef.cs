/*
 * Defines one config row that links a scene to a target scene, and a table that keeps such rows in
 * a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/FlyPointConfig）
/// </summary>
public class FlyPointRef
{
	public int id;
	public int scene;
	public int targetScene;
	public FlyPointSort sort;
	public int camp;
}

/// <summary>
/// 配置表（FlyPointRef 的行表）
/// </summary>
public class FlyPointRefTable : AssetTable
{
	public List<FlyPointRef> infoList = new List<FlyPointRef>();
}
