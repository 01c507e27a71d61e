using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class SkillRuneRef
{
	public int runeId;
	public string name;
	public string des;
	public string runeIcon;
	public int performanceID;
	/// <summary>所属技能</summary>
	public int skillMainId;
	/// <summary>解锁需要的技能等级</summary>
	public int unlockSkillLv;
	/// <summary>解锁消耗的物品与数量（0 为免费）</summary>
	public int unlockItem;
	public int unlockPrice;
}

/// <summary>
/// 配置表（SkillRuneRef 的行表）
/// </summary>
public class SkillRuneRefTable : AssetTable
{
	public List<SkillRuneRef> infoList = new List<SkillRuneRef>();
}
