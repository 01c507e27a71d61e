using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TechnologyExpRef
{
	public int technologyId;
	public List<TechnologyStepRef> stepList = new List<TechnologyStepRef>();

	Dictionary<int, TechnologyStepRef> stepDic = new Dictionary<int, TechnologyStepRef>();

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
	public TechnologyStepRef GetMasteryStepRef(int _level)
	{
		TechnologyStepRef step;
		return stepDic.TryGetValue(_level, out step) ? step : null;
	}
}

/// <summary>
/// 配置表（TechnologyExpRef 的行表）
/// </summary>
public class TechnologyExpRefTable : AssetTable
{
	public List<TechnologyExpRef> infoList = new List<TechnologyExpRef>();
}
