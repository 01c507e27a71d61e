/*
 * Shows the inventory manager's remaining purchase count and sends buy requests. The manager's
 * success event triggers the same redraw that runs on open.
 */
using UnityEngine;

/// <summary>
/// 钻石购买金币（货币栏的金币处打开）：今日剩余购买次数，购买按钮发购买请求，服务端回发已购次数后刷新；次数用完时购买按钮不可用
/// </summary>
public class DiamondBuyGoldWnd : GUIBase
{
	public UILabel timesLabel;
	public UIButton buyBtn;
	public GameObject closeBtn;

	void Awake()
	{
		layer = GUIZLayer.TOPWINDOW;
		UIEventListener.Get(buyBtn.gameObject).onClick = delegate { GameCenter.inventoryMng.C2S_DiamondBuyGold(); };
		UIEventListener.Get(closeBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.DIAMONDBUYGOLD); };
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		if (_bind) GameCenter.inventoryMng.DiamondBuyGoldSuccessEvent += Refresh;
		else GameCenter.inventoryMng.DiamondBuyGoldSuccessEvent -= Refresh;
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		Refresh();
	}

	void Refresh()
	{
		timesLabel.text = GameCenter.inventoryMng.Times.ToString();
		// At zero remaining the button is disabled, so no further request can be sent from this
		// window.
		buyBtn.isEnabled = GameCenter.inventoryMng.Times > 0;
	}
}
