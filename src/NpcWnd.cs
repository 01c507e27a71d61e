/*
 * Shows the current NPC's name, icon and talk text, and fills the task slots from taskMng's list
 * for that NPC's Type. It fills them again on open and on every task list or single task change. A
 * click is matched to a task by the GameObject's name against the task ID. The task is then
 * accepted or committed, or the dialogue is closed, depending on its state. Refresh does nothing
 * until CurTarget is set.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// NPC 对话内容（NPCDialogueWnd 的子界面）：名字、头像与对话文字，以及在该 NPC 处可接、可交的任务；
/// 点击未接的任务接取，点击已完成的任务提交
/// </summary>
public class NpcWnd : SubWnd
{
	public UILabel npcName;
	public UISprite npcIcon;
	public UILabel talk;
	public NPCTaskItemUI[] taskItems;
	protected NPCInfo curTarget;
	protected List<TaskInfo> taskList = new List<TaskInfo>();

	public NPCInfo CurTarget
	{
		get { return curTarget; }
		set { curTarget = value; }
	}

	void Awake()
	{
		// Each slot's click is bound once here, and null slots are skipped.
		for (int i = 0; i < taskItems.Length; i++)
		{
			if (taskItems[i] != null) UIEventListener.Get(taskItems[i].gameObject).onClick = OnClickTask;
		}
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		GameCenter.taskMng.OnTaskListUpdate += OnTaskListUpdate;
		GameCenter.taskMng.updateSingleTask += OnTaskUpdate;
		Refresh();
	}

	protected override void OnClose()
	{
		base.OnClose();
		GameCenter.taskMng.OnTaskListUpdate -= OnTaskListUpdate;
		GameCenter.taskMng.updateSingleTask -= OnTaskUpdate;
	}

	/// <summary>
	/// Unsubscribes again in case the window is destroyed without OnClose; removing a handler that
	/// is not subscribed does nothing.
	/// </summary>
	void OnDestroy()
	{
		if (GameCenter.taskMng == null) return;
		GameCenter.taskMng.OnTaskListUpdate -= OnTaskListUpdate;
		GameCenter.taskMng.updateSingleTask -= OnTaskUpdate;
	}

	protected void OnTaskListUpdate(TaskDataType _dataType, TaskType _type)
	{
		Refresh();
	}

	protected void OnTaskUpdate(TaskInfo _info)
	{
		Refresh();
	}

	protected void Refresh()
	{
		if (curTarget == null) return;
		if (npcName != null) npcName.text = curTarget.Name;
		if (npcIcon != null) npcIcon.spriteName = curTarget.IconName;
		if (talk != null) talk.text = curTarget.Talk;
		taskList = GameCenter.taskMng.GetNPCTaskList(curTarget.Type);
		for (int i = 0; i < taskItems.Length; i++)
		{
			// Slots past the task count get null, so with 5 slots and 3 tasks slots 3 and 4 are
			// emptied; tasks beyond the slot count are not shown.
			if (taskItems[i] != null) taskItems[i].Task = i < taskList.Count ? taskList[i] : null;
		}
	}

	/// <summary>
	/// 条目以任务 ID 命名（NPCTaskItemUI.Task），据此找到任务：未接则接取，完成则提交，进行中则关闭对话去做任务
	/// </summary>
	protected void OnClickTask(GameObject _go)
	{
		TaskInfo info = taskList.Find(t => t.ID.ToString() == _go.name);
		if (info == null) return;
		switch (info.TaskState)
		{
			case TaskStateType.UnTake:
				GameCenter.taskMng.C2S_ReqAcceptTask(info.ID, info.Step);
				break;
			case TaskStateType.Finished:
				GameCenter.taskMng.C2S_ReqCommitTask(info.ID, info.Step);
				break;
			// Any other state just closes the NPC dialogue window.
			default:
				GameCenter.uIMng.ReleaseGUI(GUIType.NPCDIALOGUE);
				break;
		}
	}
}
