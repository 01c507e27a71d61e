/*
 * Shows a confirmation dialog once a peak-battle match is found. Sure reports ready to DungeonMng
 * and hides itself; Quit cancels the ready state and closes the window.
 */
using UnityEngine;

/// <summary>
/// 巅峰之战匹配成功后的准备确认（DungeonMng 收到 sort 为 3 的匹配成功时打开）：
/// 确定即匹配准备完成，取消即取消匹配准备并关闭
/// </summary>
public class ToppkSureWnd : GUIBase
{
	public GameObject sureBtn;
	public GameObject quitBtn;

	void Awake()
	{
		mutualExclusion = true;
		layer = GUIZLayer.TIP;
		UIEventListener.Get(sureBtn).onClick = OnClickSure;
		UIEventListener.Get(quitBtn).onClick = OnClickQuit;
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		// Clears DungeonMng's pending-open flag as soon as the dialog actually opens.
		GameCenter.dungeonMng.IsNeedOpenToppkReady = false;
		// Each open shows Sure again, because OnClickSure hides it after one click.
		sureBtn.SetActive(true);
	}

	void OnClickSure(GameObject _obj)
	{
		GameCenter.dungeonMng.C2S_MatchReadyWndReady();
		// Hiding the button after the ready message stops the same ready request from being sent
		// again from this dialog.
		sureBtn.SetActive(false);
	}

	void OnClickQuit(GameObject _obj)
	{
		GameCenter.dungeonMng.C2S_MatchReadyWndCancle();
		CloseUI();
	}
}
