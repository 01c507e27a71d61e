/*
 * Exclusive normal-layer window that asks taskMng for PostReward star and count data on open; its
 * close button releases it through uIMng.
 */
using UnityEngine;

/// <summary>
/// 日常环任务（悬赏）界面：十环进度、一键完成与十环奖励在其十环面板里
/// </summary>
public class PostRewardWnd : GUIBase
{
	public TenCountTask tenCountTask;
	public GameObject closeBtn;

	void Awake()
	{
		mutualExclusion = true;
		layer = GUIZLayer.NORMALWINDOW;
		UIEventListener.Get(closeBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.POSTREWARD); };
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		GameCenter.taskMng.C2S_AskStarAndCount(TaskType.PostReward);
	}
}
