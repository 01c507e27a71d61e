using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TargetConfigRef
{
	public int days;
	public List<TargetStepRef> stepList = new List<TargetStepRef>();

	Dictionary<int, TargetStepRef> stepDic = new Dictionary<int, TargetStepRef>();

	/// <summary>
	/// 载入后调用：按 order 索引 stepList。
	/// </summary>
	public void InitData()
	{
		stepDic.Clear();
		for (int i = 0; i < stepList.Count; i++)
			stepDic[stepList[i].order] = stepList[i];
	}

	/// <summary>
	/// order 为 _order 的一步，没有则返回 null。
	/// </summary>
	public TargetStepRef GetTargetStepRef(int _order)
	{
		TargetStepRef step;
		return stepDic.TryGetValue(_order, out step) ? step : null;
	}
}

/// <summary>
/// 配置表（TargetConfigRef 的行表）
/// </summary>
public class TargetConfigRefTable : AssetTable
{
	public List<TargetConfigRef> infoList = new List<TargetConfigRef>();
}
