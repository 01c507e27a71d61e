/*
 * Holds a monster row with name, des, res and icon strings, gs, a monsterBoxId and a monsterType
 * int, plus its table. These strings have no initializer, so they are null until set.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class MonsterRef
{
	public int id;
	public string name;
	public string des;
	public string res;
	public int gs;
	public int monsterBoxId;
	public string icon;
	/// <summary>怪物类型（Games.GlobeDefine.MonsterType）</summary>
	public int monsterType;
}

/// <summary>
/// 配置表（MonsterRef 的行表）
/// </summary>
public class MonsterRefTable : AssetTable
{
	public List<MonsterRef> infoList = new List<MonsterRef>();
}
