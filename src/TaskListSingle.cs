/*
 * CreateNew copies whichever object it is called on. It parents the copy under _parent with zero
 * offset and unit scale, then activates it. Assigning MyTaskInfo redraws the row through Refresh,
 * and assigning null leaves the labels showing the previous task.
 */
using UnityEngine;

/// <summary>
/// 任务列表中的一条任务：显示任务名和进度，由界面上的一个实例复制出其余条目
/// </summary>
public class TaskListSingle : MonoBehaviour
{
	public UILabel taskName;
	public UILabel taskDes;

	protected TaskInfo myTaskInfo;

	/// <summary>复制本条目挂到 _parent 下，名字按序号排</summary>
	public TaskListSingle CreateNew(Transform _parent, int _index)
	{
		GameObject go = Instantiate(gameObject);
		go.name = "TaskListSingle" + _index;
		go.transform.parent = _parent;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		go.SetActive(true);
		return go.GetComponent<TaskListSingle>();
	}

	public TaskInfo MyTaskInfo
	{
		get { return myTaskInfo; }
		set
		{
			myTaskInfo = value;
			Refresh();
		}
	}

	/// <summary>未接显示可接取，进行中显示各条件进度（如 3/10），完成显示可提交</summary>
	protected void Refresh()
	{
		if (myTaskInfo == null) return;
		// [b] is NGUI bold markup.
		if (taskName != null) taskName.text = "[b]" + myTaskInfo.TaskName;
		// The name is set even when there is no description label.
		if (taskDes == null) return;
		switch (myTaskInfo.TaskState)
		{
			case TaskStateType.UnTake:
				taskDes.text = "可接取";
				break;
			case TaskStateType.Finished:
				taskDes.text = "[53E238]可提交[-]";
				break;
			default:
				string str = string.Empty;
				for (int i = 0; i < myTaskInfo.ConditionCount; i++)
				{
					// Missing progress entries count as 0, e.g. progress [3] with condition
					// targets 10 and 5 gives "3/10 0/5".
					int cur = myTaskInfo.ProgressConditionList.Count > i ? myTaskInfo.ProgressConditionList[i] : 0;
					str += (i > 0 ? " " : string.Empty) + cur + "/" + myTaskInfo.ConditionRefList[i].number;
				}
				taskDes.text = str;
				break;
		}
	}
}
