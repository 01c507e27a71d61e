using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TaskConfigRef
{
	public int task;
	public List<TaskStepRef> stepList = new List<TaskStepRef>();

	Dictionary<int, TaskStepRef> stepDic = new Dictionary<int, TaskStepRef>();

	/// <summary>
	/// 载入后调用：按 step 索引 stepList。
	/// </summary>
	public void InitData()
	{
		stepDic.Clear();
		for (int i = 0; i < stepList.Count; i++)
			stepDic[stepList[i].step] = stepList[i];
	}

	/// <summary>
	/// step 为 _step 的一步，没有则返回 null。
	/// </summary>
	public TaskStepRef GetTaskStepRef(int _step)
	{
		TaskStepRef step;
		return stepDic.TryGetValue(_step, out step) ? step : null;
	}
}

/// <summary>
/// 配置表（TaskConfigRef 的行表）
/// </summary>
public class TaskConfigRefTable : AssetTable
{
	public List<TaskConfigRef> infoList = new List<TaskConfigRef>();
}
