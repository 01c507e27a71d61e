using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TaskStepRef
{
	public int task;
	public int step;
	public string name;
	public TaskType sort;
	public int taskRow;
	public int need_lev;
	public int need_task;
	public int need_task_step;
	public TaskNpcRef takeFromNpc = new TaskNpcRef();
	/// <summary>交任务的 NPC</summary>
	public TaskNpcRef commitNpc = new TaskNpcRef();
	/// <summary>需要的职业（0 不限）</summary>
	public int need_prof;
	public CampType camp;
	public TaskContentType content;
	/// <summary>内容参数：NPC_FUNCTION 为 NPC ID，GOTO_SCENE / DO_SOMETHING 为场景 ID</summary>
	public int content_value;
	/// <summary>目标场景中的位置</summary>
	public UnityEngine.Vector3 target_pos;
	/// <summary>DO_SOMETHING 的完成条件</summary>
	public List<TaskConditionRef> conditions = new List<TaskConditionRef>();
	/// <summary>预览的首领（NPC ID）</summary>
	public int preview_boss;
	public List<ItemValue> rewards = new List<ItemValue>();
}

/// <summary>
/// 任务接取NPC
/// </summary>
public class TaskNpcRef
{
	public int npcID;
}
