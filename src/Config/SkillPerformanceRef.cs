using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class SkillPerformanceRef
{
	public int skillId;
}

/// <summary>
/// 配置表（SkillPerformanceRef 的行表）
/// </summary>
public class SkillPerformanceRefTable : AssetTable
{
	public List<SkillPerformanceRef> infoList = new List<SkillPerformanceRef>();
}
