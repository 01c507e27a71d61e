/*
 * Sets the window as exclusive on the normal layer. Each open asks the task manager for the guild
 * daily star and count data.
 */
using UnityEngine;

/// <summary>
/// 公会日常任务界面：十环进度、一键完成与十环奖励在其十环面板里
/// </summary>
public class GuildTaskWnd : GUIBase
{
	public GuildeTaskTenCount tenCountTask;
	public GameObject closeBtn;

	void Awake()
	{
		mutualExclusion = true;
		layer = GUIZLayer.NORMALWINDOW;
		UIEventListener.Get(closeBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.GUILDEDAILY); };
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		GameCenter.taskMng.C2S_AskStarAndCount(TaskType.GuildeDaily);
	}
}
