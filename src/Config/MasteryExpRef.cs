using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class MasteryExpRef
{
	public int id;
	public List<MasteryStepRef> stepList = new List<MasteryStepRef>();

	Dictionary<int, MasteryStepRef> stepDic = new Dictionary<int, MasteryStepRef>();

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
	public MasteryStepRef GetMasteryStepRef(int _level)
	{
		MasteryStepRef step;
		return stepDic.TryGetValue(_level, out step) ? step : null;
	}
}

/// <summary>
/// 配置表（MasteryExpRef 的行表）
/// </summary>
public class MasteryExpRefTable : AssetTable
{
	public List<MasteryExpRef> infoList = new List<MasteryExpRef>();
}
