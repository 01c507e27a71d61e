/// <summary>
/// 任务进度门槛，与 TaskInfo.TaskState 比较
/// </summary>
public static class MissionState
{
	/// <summary>任务条件已达成</summary>
	public const TaskStateType SOK = TaskStateType.Finished;
}
