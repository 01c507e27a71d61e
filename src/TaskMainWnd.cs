/*
 * Awake loads the row prefab and wires the buttons. Opening the window, and any list or
 * single-task update, rebuilds the rows through RefreshList, which also settles the selection and
 * then calls RefreshCur. UpdateTaskListEvent refreshes only the selected task's panel. Rows are
 * created from the prefab on demand, reused, and hidden rather than destroyed. Clicking a row
 * makes its task the current one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 任务总界面（TaskTeamWnd 任务页签再点一次打开）：按任务类别（主线、支线、日常等，TaskType 顺序）列出 TaskMng 已领取的任务，
/// 选中一条显示其名称、进度与奖励；前往按任务寻路，提交、放弃向服务器请求
/// </summary>
public class TaskMainWnd : GUIBase
{
	public UIGrid taskGrid;
	/// <summary>选中任务的名称与进度</summary>
	public TaskListSingle curTaskUI;
	public ItemUIContainer rewardItems;
	public GameObject goBtn;
	public UIButton submitBtn;
	public GameObject giveUpBtn;
	public GameObject closeBtn;
	public List<TaskListSingle> rows = new List<TaskListSingle>();
	/// <summary>
	/// Loaded from resources in Awake; only its copies are placed in the grid.
	/// </summary>
	protected TaskListSingle rowInstance;
	protected TaskInfo curTask;

	void Awake()
	{
		mutualExclusion = true;
		rowInstance = (exResources.GetResource(ResourceType.GUI, "mainUI/TaskInstance") as GameObject).GetComponent<TaskListSingle>();
		UIEventListener.Get(closeBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.TASK_MAIN); };
		UIEventListener.Get(goBtn).onClick = delegate
		{
			// The selection is read before the window is released, then made the focused task and
			// traced to.
			TaskInfo info = curTask;
			GameCenter.uIMng.ReleaseGUI(GUIType.TASK_MAIN);
			GameCenter.taskMng.CurfocusTask = info;
			PathFindUtility.TraceToAction(info);
		};
		// Submit and give-up send the selected task's ID and step. RefreshCur hides these buttons
		// while nothing is selected.
		UIEventListener.Get(submitBtn.gameObject).onClick = delegate { GameCenter.taskMng.C2S_ReqCommitTask(curTask.ID, curTask.Step); };
		UIEventListener.Get(giveUpBtn).onClick = delegate { GameCenter.taskMng.C2S_ReqGiveUpTask(curTask.ID, curTask.Step); };
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		RefreshList();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		if (_bind)
		{
			GameCenter.taskMng.OnTaskListUpdate += OnTaskListUpdate;
			GameCenter.taskMng.updateSingleTask += OnTaskUpdate;
			GameCenter.taskMng.UpdateTaskListEvent += RefreshCur;
		}
		else
		{
			GameCenter.taskMng.OnTaskListUpdate -= OnTaskListUpdate;
			GameCenter.taskMng.updateSingleTask -= OnTaskUpdate;
			GameCenter.taskMng.UpdateTaskListEvent -= RefreshCur;
		}
	}

	void OnTaskListUpdate(TaskDataType _dataType, TaskType _type) { RefreshList(); }

	void OnTaskUpdate(TaskInfo _info) { RefreshList(); }

	/// <summary>按类别顺序排出已领取的任务，选中项不在列表中时选第一条</summary>
	void RefreshList()
	{
		List<TaskInfo> list = new List<TaskInfo>();
		foreach (TaskType type in Enum.GetValues(typeof(TaskType)))
		{
			// UnKnow is skipped, as is any type already represented in the list, so a value that
			// Enum.GetValues yields twice is not appended again.
			if (type == TaskType.UnKnow || list.Exists(t => t.TaskType == type)) continue;
			list.AddRange(GameCenter.taskMng.GetTaskDic(type).Values);
		}
		// Runs to the larger of the task and row counts, e.g. 3 tasks and 5 rows hides rows 3 and
		// 4, while 6 tasks and 5 rows creates row 5.
		for (int i = 0; i < Mathf.Max(list.Count, rows.Count); i++)
		{
			if (i == rows.Count)
			{
				rows.Add(rowInstance.CreateNew(taskGrid.transform, i));
				// The click handler is set once, when the row is created.
				UIEventListener.Get(rows[i].gameObject).onClick = OnClickRow;
			}
			rows[i].gameObject.SetActive(i < list.Count);
			if (i < list.Count) rows[i].MyTaskInfo = list[i];
		}
		// Asks the NGUI grid to lay out the rows again, including ones just shown or hidden.
		taskGrid.repositionNow = true;
		// The selection survives a rebuild only if the same TaskInfo object is still listed.
		// Otherwise the first task is selected, or none.
		if (curTask == null || !list.Contains(curTask)) curTask = list.Count > 0 ? list[0] : null;
		RefreshCur();
	}

	void OnClickRow(GameObject _go)
	{
		curTask = _go.GetComponent<TaskListSingle>().MyTaskInfo;
		RefreshCur();
	}

	/// <summary>选中任务的名称、进度与奖励；已完成才可提交</summary>
	void RefreshCur()
	{
		curTaskUI.gameObject.SetActive(curTask != null);
		goBtn.SetActive(curTask != null);
		giveUpBtn.SetActive(curTask != null);
		submitBtn.gameObject.SetActive(curTask != null);
		// An empty list is still passed when nothing is selected, which clears the reward slots.
		List<EquipmentInfo> rewards = new List<EquipmentInfo>();
		if (curTask != null)
		{
			curTaskUI.MyTaskInfo = curTask;
			// Submit is enabled only for finished tasks.
			submitBtn.isEnabled = curTask.TaskState == TaskStateType.Finished;
			// Each reward becomes a preview item with its ID and count.
			foreach (ItemValue item in curTask.RewardList) rewards.Add(new EquipmentInfo(item.eid, item.count, EquipmentBelongTo.PREVIEW));
		}
		rewardItems.RefreshItems(rewards);
	}
}
