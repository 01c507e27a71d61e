/*
 * Holds a skill-level row with skill, level and ranklv ints, an item and its count, a glod amount,
 * and nextskill and nextlv ints, plus the table of these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class MilitarySkillRef
{
	public int id;
	public int skill;
	public int level;
	public int ranklv;
	public int item;
	public int itemnum;
	public int glod;
	public int nextskill;
	public int nextlv;
}

/// <summary>
/// 配置表（MilitarySkillRef 的行表）
/// </summary>
public class MilitarySkillRefTable : AssetTable
{
	public List<MilitarySkillRef> infoList = new List<MilitarySkillRef>();
}
