/*
 * Fills a fixed set of row objects from the manager's list and shows the rank or the no-rank
 * marker. OnOpen also starts a countdown when time remains. Refresh runs on open and on both
 * update events.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 开服战力排行：自己的名次、活动倒计时与各名次奖励行（OpenServiceMng.openGsInfoList，首行为自己的战力奖励）
/// </summary>
public class GsRankSubWnd : SubWnd
{
	public UIGrid grid;
	/// <summary>
	/// The rows are fixed: list entries past prefab.Length are not shown, and rows past the list
	/// length are hidden.
	/// </summary>
	public OpenServiceItemUI[] prefab = new OpenServiceItemUI[7];
	public UITimer timerLab;
	public UILabel rankLab;
	public GameObject norankObj;

	protected override void OnOpen()
	{
		base.OnOpen();
		Refresh();
		int times = GameCenter.openServiceMng.OpenServiceTimes;
		// A time of zero or less hides the timer and starts nothing.
		timerLab.gameObject.SetActive(times > 0);
		if (times > 0)
		{
			timerLab.StartIntervalTimer(times);
			// When the countdown ends, the timer is hidden.
			timerLab.onTimeOut = (x) => { timerLab.gameObject.SetActive(false); };
		}
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		if (_bind)
		{
			GameCenter.openServiceMng.OnOpenGsUpdate += Refresh;
			GameCenter.openServiceMng.OnReceivOpenGsUpdate += Refresh;
		}
		else
		{
			GameCenter.openServiceMng.OnOpenGsUpdate -= Refresh;
			GameCenter.openServiceMng.OnReceivOpenGsUpdate -= Refresh;
		}
	}

	/// <summary>
	/// 名次为 0 即未上榜
	/// </summary>
	void Refresh()
	{
		int rank = GameCenter.openServiceMng.GsMyRank;
		rankLab.gameObject.SetActive(rank != 0);
		// The text is set even when the label is hidden for rank 0.
		rankLab.text = rank.ToString();
		norankObj.SetActive(rank == 0);
		List<OpenServiceGsInfo> ls = GameCenter.openServiceMng.openGsInfoList;
		for (int i = 0; i < prefab.Length; i++)
		{
			prefab[i].gameObject.SetActive(i < ls.Count);
			if (i < ls.Count) prefab[i].GsSetData(ls[i]);
		}
		grid.Reposition();
	}
}
