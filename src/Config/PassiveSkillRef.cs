using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class PassiveSkillRef
{
	public int id;
	public string des;
}

/// <summary>
/// 配置表（PassiveSkillRef 的行表）
/// </summary>
public class PassiveSkillRefTable : AssetTable
{
	public List<PassiveSkillRef> infoList = new List<PassiveSkillRef>();
}
