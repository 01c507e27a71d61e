using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class SkillBuffRef
{
	public int id;
	public string name = string.Empty;
	public string icon = string.Empty;
	public string des = string.Empty;
	/// <summary>增益（否则为减益）</summary>
	public bool positive;
	/// <summary>在 Buff 栏显示</summary>
	public bool clientShow;
	/// <summary>Buff 类型</summary>
	public int buffType;
}

/// <summary>
/// 配置表（SkillBuffRef 的行表）
/// </summary>
public class SkillBuffRefTable : AssetTable
{
	public List<SkillBuffRef> infoList = new List<SkillBuffRef>();
}
