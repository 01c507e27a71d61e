/*
 * A task is built either from a server entry, which goes through Update, or from an ID, step and
 * state for a task not yet taken. Both paths end in RefreshRef, which looks up the step config.
 * Later server messages update step, state, progress, star and step-specific rewards in place.
 * Properties read from stepRef fall back to zero, empty or UnKnow values when the lookup returns
 * null. RewardList prefers the server's list over the configured one.
 */
using System.Collections.Generic;
using UnityEngine;
using st.net.NetBase;

/// <summary>
/// 一条任务线的当前状态：服务器下发的任务ID、步骤、状态、条件进度与奖励，其余内容取自当前步骤的配置（TaskStepRef）
/// </summary>
public class TaskInfo
{
	protected int id;
	protected int step;
	protected TaskStateType taskState;
	protected int star;
	protected List<int> progressConditionList = new List<int>();
	/// <summary>服务器下发的当前步骤奖励，未下发时用配置的奖励</summary>
	protected List<ItemValue> serverRewardList;
	protected TaskStepRef stepRef;

	public TaskInfo(task_list_info _data)
	{
		Update(_data);
	}

	/// <summary>未领取的任务（NPC 可接的任务、镖车预览等）</summary>
	public TaskInfo(int _id, int _step, TaskStateType _state)
	{
		id = _id;
		step = _step;
		taskState = _state;
		RefreshRef();
	}

	/// <summary>用服务器数据整体刷新（任务列表、接取任务）</summary>
	public void Update(task_list_info _data)
	{
		// The old step is kept to tell whether the step moved. State values at or above Finished
		// map to Finished and negatives map to 0, and the progress list is replaced as a whole.
		int oldStep = step;
		id = (int)_data.taskid;
		step = (int)_data.taskstep;
		// 服务器状态 3 表示已提交，客户端按已完成处理
		taskState = _data.state >= (int)TaskStateType.Finished ? TaskStateType.Finished : (TaskStateType)Mathf.Max(0, _data.state);
		progressConditionList.Clear();
		for (int i = 0; i < _data.progress.Count; i++)
			progressConditionList.Add((int)_data.progress[i]);
		// Server rewards belong to a step, so a step change drops them until a new list arrives.
		if (oldStep != step) serverRewardList = null;
		RefreshRef();
	}

	/// <summary>任务更新：步骤变化时原来的奖励作废，重新向服务器请求</summary>
	public void UpdateSingle(task_list_info _data)
	{
		// The step is compared after Update overwrites it, and the reward request goes out for the
		// new step, e.g. a move from step 2 to 3 sends one request.
		int oldStep = step;
		Update(_data);
		if (oldStep != step && GameCenter.taskMng != null)
			GameCenter.taskMng.C2S_AskTaskRewardList(this);
	}

	/// <summary>放弃任务：回到未领取，进度清空</summary>
	public void Update(pt_del_task_d017 _data)
	{
		// ID, step, star and rewards stay as they were.
		taskState = TaskStateType.UnTake;
		progressConditionList.Clear();
	}

	public void UpdateStar(int _star)
	{
		star = _star;
	}

	public void UpdateServerDataRewardDic(pt_task_rewards_info_d165 _data)
	{
		// Replies for another step are ignored, e.g. a reply for step 2 arriving after the task
		// moved to step 3.
		if ((int)_data.task_step != step) return;
		// Replaces any earlier list, converting each item ID and count to int.
		serverRewardList = new List<ItemValue>();
		for (int i = 0; i < _data.rewards.Count; i++)
			serverRewardList.Add(new ItemValue { eid = (int)_data.rewards[i].item_id, count = (int)_data.rewards[i].item_num });
	}

	/// <summary>步骤 0 按第 1 步查配置</summary>
	protected void RefreshRef()
	{
		// Negative steps also look up step 1. stepRef may still be null if the lookup finds
		// nothing.
		stepRef = ConfigMng.Instance.GetTaskStepRef(id, step > 0 ? step : 1);
	}

	public int ID { get { return id; } }
	/// <summary>配置中的任务线 ID</summary>
	public int EID { get { return id; } }
	public int Step { get { return step; } }
	/// <summary>主线的序号（即步骤）</summary>
	public int SerializeID { get { return step; } }
	public TaskStateType TaskState { get { return taskState; } }
	public int Star { get { return star; } }
	public TaskType TaskType { get { return stepRef == null ? TaskType.UnKnow : stepRef.sort; } }
	public string TaskName { get { return stepRef == null ? string.Empty : stepRef.name; } }
	public int TaskRow { get { return stepRef == null ? 0 : stepRef.taskRow; } }
	public int ReqLevel { get { return stepRef == null ? 0 : stepRef.need_lev; } }
	/// <summary>
	/// Same value as ReqLevel.
	/// </summary>
	public int TaskNeedLv { get { return ReqLevel; } }
	public int ReqProf { get { return stepRef == null ? 0 : stepRef.need_prof; } }
	public CampType TaskCamp { get { return stepRef == null ? CampType.Campless : stepRef.camp; } }
	public int TakeFromNPCID { get { return stepRef == null ? 0 : stepRef.takeFromNpc.npcID; } }
	public int CommitNPCID { get { return stepRef == null ? 0 : stepRef.commitNpc.npcID; } }
	public TaskContentType ContentType { get { return stepRef == null ? default(TaskContentType) : stepRef.content; } }
	public int ContentValue { get { return stepRef == null ? 0 : stepRef.content_value; } }
	public Vector3 TargetPos { get { return stepRef == null ? Vector3.zero : stepRef.target_pos; } }
	public int PreviewBossID { get { return stepRef == null ? 0 : stepRef.preview_boss; } }
	/// <summary>
	/// Without a config, a fresh empty list is returned on each call, so ConditionCount is 0 and
	/// any additions are lost.
	/// </summary>
	public List<TaskConditionRef> ConditionRefList { get { return stepRef == null ? new List<TaskConditionRef>() : stepRef.conditions; } }
	public int ConditionCount { get { return ConditionRefList.Count; } }
	public List<int> ProgressConditionList { get { return progressConditionList; } }
	public List<ItemValue> RewardList
	{
		get
		{
			// The server list, once received for the current step, takes precedence over the
			// config rewards.
			if (serverRewardList != null) return serverRewardList;
			return stepRef == null ? new List<ItemValue>() : stepRef.rewards;
		}
	}
}
