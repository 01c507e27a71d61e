/*
 * Shows the manager's reward list on each open. Continue sends the next-stage request and then
 * closes the window.
 */
using UnityEngine;

/// <summary>
/// 英雄挑战过关后的继续界面：显示本关掉落（heroKillerMng.rewardList），继续则请求挑战下一关
/// </summary>
public class HeroKillerContinueWnd : GUIBase
{
	public ItemUIContainer rewardItems;
	public GameObject continueBtn;
	public GameObject closeBtn;

	void Awake()
	{
		mutualExclusion = false;
		// The window sits on the TIP layer and is not exclusive, so it does not close other
		// windows.
		layer = GUIZLayer.TIP;
		UIEventListener.Get(continueBtn).onClick = delegate
		{
			GameCenter.heroKillerMng.C2S_AskContinueKill();
			GameCenter.uIMng.ReleaseGUI(GUIType.HEROKILLERCONTINUE);
		};
		UIEventListener.Get(closeBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.HEROKILLERCONTINUE); };
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		rewardItems.RefreshItems(GameCenter.heroKillerMng.rewardList);
	}
}
