/*
 * Holds a rank row for a camp and level with rankname, pic, bigpic, a rewardId and an
 * EntourageProp list, plus its table. The strings start as null, unlike rows that default them to
 * empty.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class MilitaryLevelRef
{
	public int id;
	public int camp;
	public int level;
	public string rankname;
	public string pic;
	public string bigpic;
	public int rewardId;
	public List<EntourageProp> propList = new List<EntourageProp>();
}

/// <summary>
/// 配置表（MilitaryLevelRef 的行表）
/// </summary>
public class MilitaryLevelRefTable : AssetTable
{
	public List<MilitaryLevelRef> infoList = new List<MilitaryLevelRef>();
}
