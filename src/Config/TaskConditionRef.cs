/*
 * One completion condition of a task step, held in TaskStepRef.conditions.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TaskConditionRef
{
	public TaskConditionType sort;
	public int data;
	/// <summary>需要完成的次数（数量）</summary>
	public int number;
}
