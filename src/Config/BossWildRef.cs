/*
 * A config row with an id, a boss id, a name, a BossType enum value, a count, a description, shown
 * reward ids, a distribution id and a scene name, plus a table that keeps the rows in a list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/boss）
/// </summary>
public class BossWildRef
{
	public int id;
	public int bossId;
	public string name = string.Empty;
	public BossType bossType;
	public int bossNum;
	public string des = string.Empty;
	public List<int> rewardShow = new List<int>();
	public int distributionId;
	public string sceneName = string.Empty;
}

/// <summary>
/// 配置表（BossWildRef 的行表）
/// </summary>
public class BossWildRefTable : AssetTable
{
	public List<BossWildRef> infoList = new List<BossWildRef>();
}
