using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TimeLimitSwitchRef
{
	public int sort;
	public List<TimeLimitSwitchStepRef> stepList = new List<TimeLimitSwitchStepRef>();

	Dictionary<int, TimeLimitSwitchStepRef> stepDic = new Dictionary<int, TimeLimitSwitchStepRef>();

	/// <summary>
	/// 载入后调用：按 type 索引 stepList。
	/// </summary>
	public void InitData()
	{
		stepDic.Clear();
		for (int i = 0; i < stepList.Count; i++)
			stepDic[stepList[i].type] = stepList[i];
	}

	/// <summary>
	/// type 为 _type 的一步，没有则返回 null。
	/// </summary>
	public TimeLimitSwitchStepRef GetTimeLimitSwitchStepRef(int _type)
	{
		TimeLimitSwitchStepRef step;
		return stepDic.TryGetValue(_type, out step) ? step : null;
	}
}

/// <summary>
/// 配置表（TimeLimitSwitchRef 的行表）
/// </summary>
public class TimeLimitSwitchRefTable : AssetTable
{
	public List<TimeLimitSwitchRef> infoList = new List<TimeLimitSwitchRef>();
}
