using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TrialsDiffRef
{
	public int trialId;
	public List<TrialsDiffStepRef> stepList = new List<TrialsDiffStepRef>();

	Dictionary<int, TrialsDiffStepRef> stepDic = new Dictionary<int, TrialsDiffStepRef>();

	/// <summary>
	/// 载入后调用：按 diff 索引 stepList。
	/// </summary>
	public void InitData()
	{
		stepDic.Clear();
		for (int i = 0; i < stepList.Count; i++)
			stepDic[stepList[i].diff] = stepList[i];
	}

	/// <summary>
	/// diff 为 _diff 的一步，没有则返回 null。
	/// </summary>
	public TrialsDiffStepRef GetTrialsDiffStepRef(int _diff)
	{
		TrialsDiffStepRef step;
		return stepDic.TryGetValue(_diff, out step) ? step : null;
	}
}

/// <summary>
/// 配置表（TrialsDiffRef 的行表）
/// </summary>
public class TrialsDiffRefTable : AssetTable
{
	public List<TrialsDiffRef> infoList = new List<TrialsDiffRef>();
}
