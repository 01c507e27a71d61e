/*
 * One row per skillId and skillLv with a float cd and two float power values; SkillLvDataRefTable
 * holds these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class SkillLvDataRef
{
	public int skillId;
	public int skillLv;
	public float cd;
	public float powerOne;
	public float powerTwo;
}

/// <summary>
/// 配置表（SkillLvDataRef 的行表）
/// </summary>
public class SkillLvDataRefTable : AssetTable
{
	public List<SkillLvDataRef> infoList = new List<SkillLvDataRef>();
}
