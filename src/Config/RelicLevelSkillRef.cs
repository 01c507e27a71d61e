using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class RelicLevelSkillRef
{
	public int relicId;
	public List<RelicLevelSkillStepRef> stepList = new List<RelicLevelSkillStepRef>();

	Dictionary<int, RelicLevelSkillStepRef> stepDic = new Dictionary<int, RelicLevelSkillStepRef>();

	/// <summary>
	/// 载入后调用：按 level 索引 stepList。
	/// </summary>
	public void InitData()
	{
		stepDic.Clear();
		for (int i = 0; i < stepList.Count; i++)
			stepDic[stepList[i].level] = stepList[i];
	}

	/// <summary>
	/// level 为 _level 的一步，没有则返回 null。
	/// </summary>
	public RelicLevelSkillStepRef GetRelicLevelSkillStepRef(int _level)
	{
		RelicLevelSkillStepRef step;
		return stepDic.TryGetValue(_level, out step) ? step : null;
	}
}

/// <summary>
/// 配置表（RelicLevelSkillRef 的行表）
/// </summary>
public class RelicLevelSkillRefTable : AssetTable
{
	public List<RelicLevelSkillRef> infoList = new List<RelicLevelSkillRef>();
}
