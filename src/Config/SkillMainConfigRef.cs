/*
 * A skill row with role, text, unlock level, level limit, a base rune and a proRunes list;
 * SkillMainConfigRefTable holds these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class SkillMainConfigRef
{
	public int skillId;
	public int skillRole;
	public string skillName;
	public string skillIcon;
	public string skillDes;
	public int unlockLvl;
	public int skillLevelLimit;
	public int baseRune;
	/// <summary>可换的进阶符文（0 为空位）</summary>
	public List<int> proRunes = new List<int>();
}

/// <summary>
/// 配置表（SkillMainConfigRef 的行表）
/// </summary>
public class SkillMainConfigRefTable : AssetTable
{
	public List<SkillMainConfigRef> infoList = new List<SkillMainConfigRef>();
}
