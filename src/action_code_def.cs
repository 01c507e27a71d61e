/// <summary>
/// 离线经验请求的 action
/// </summary>
public enum action_code_def
{
	ET_OFF_LINE_EXP = 1370,		//获取离线经验
	ET_OFF_LINE_EXP_JOB = 1371,	//领取离线经验
}
