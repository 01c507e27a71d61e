/*
 * Shows up to three fortress war reward rows from the open-service manager and a countdown of the
 * event's remaining seconds. Rows redraw on open and on each subscribed manager event; the timer
 * starts only when seconds remain and hides itself when it runs out.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 开服要塞战争：活动倒计时与奖励行（OpenServiceMng.openWarfareInfoList），阵营获胜后可领
/// </summary>
public class WarfareRankSubWnd : SubWnd
{
	public UIGrid grid;
	public OpenServiceItemUI[] prefab = new OpenServiceItemUI[3];
	public UITimer timerLab;

	protected override void OnOpen()
	{
		base.OnOpen();
		Refresh();
		int times = GameCenter.openServiceMng.OpenServiceTimes;
		// A value of 0 or less hides the timer and starts nothing.
		timerLab.gameObject.SetActive(times > 0);
		if (times > 0)
		{
			timerLab.StartIntervalTimer(times);
			// Assigning rather than adding replaces any earlier callback, so reopening doesn't
			// stack handlers.
			timerLab.onTimeOut = (x) => { timerLab.gameObject.SetActive(false); };
		}
	}

	/// <summary>
	/// 获胜消息只改状态与红点，故也随红点事件重画
	/// </summary>
	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		if (_bind)
		{
			GameCenter.openServiceMng.OnOpenWarfareUpdate += Refresh;
			GameCenter.openServiceMng.OnReceiveOpenWarfareUpdate += Refresh;
			GameCenter.openServiceMng.OnOpenServiceRedPointUpdate += Refresh;
		}
		else
		{
			GameCenter.openServiceMng.OnOpenWarfareUpdate -= Refresh;
			GameCenter.openServiceMng.OnReceiveOpenWarfareUpdate -= Refresh;
			GameCenter.openServiceMng.OnOpenServiceRedPointUpdate -= Refresh;
		}
	}

	void Refresh()
	{
		List<OpenServiceWarfareInfo> ls = GameCenter.openServiceMng.openWarfareInfoList;
		for (int i = 0; i < prefab.Length; i++)
		{
			// Rows past the list length are hidden, and list entries beyond prefab.Length get no
			// row.
			prefab[i].gameObject.SetActive(i < ls.Count);
			if (i < ls.Count) prefab[i].WarfareSetData(ls[i]);
		}
		grid.Reposition();
	}
}
