using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class PlayerConfig
{
	public int id;
	public string name;
	public int proFlag;
	public string res_head_Icon;
	/// <summary>默认外观装备（物品 ID）</summary>
	public List<int> defaultEquipList = new List<int>();
	/// <summary>普通攻击距离</summary>
	public float atk_dis;
}

/// <summary>
/// 配置表（PlayerConfig 的行表）
/// </summary>
public class PlayerConfigRefTable : AssetTable
{
	public List<PlayerConfig> infoList = new List<PlayerConfig>();
}
