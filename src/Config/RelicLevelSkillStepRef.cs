/*
 * One level and skill pair that RelicLevelSkillRef indexes by level; a duplicate level keeps the
 * later entry.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class RelicLevelSkillStepRef
{
	public int level;
	public int skillId;
}
