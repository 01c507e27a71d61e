using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/bigmap）
/// </summary>
public class BigMapRef
{
	public int id;
	public string name = string.Empty;	//地图名
	public int targetScene;			//传送到的场景
	public int level;				//解锁等级
	public int cost;				//传送花费
}

/// <summary>
/// 配置表（BigMapRef 的行表）
/// </summary>
public class BigMapRefTable : AssetTable
{
	/// <summary>
	/// Rows keep load order, so looking up a map by id means searching this list.
	/// </summary>
	public List<BigMapRef> infoList = new List<BigMapRef>();
}
