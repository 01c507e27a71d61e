/*
 * One row per skillId and skillLv with learn level, sp, coin type and coin amount;
 * SkillMainLvRefTable holds these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class SkillMainLvRef
{
	public int skillId;
	public int skillLv;
	public int learnLv;
	public int learnSp;
	public int coinType;
	public int learnCoin;
}

/// <summary>
/// 配置表（SkillMainLvRef 的行表）
/// </summary>
public class SkillMainLvRefTable : AssetTable
{
	public List<SkillMainLvRef> infoList = new List<SkillMainLvRef>();
}
