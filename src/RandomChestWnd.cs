/*
 * Chest window that wires its buttons in Awake and, on each open, asks the chest manager for
 * accumulated draw counts. Close releases RANDCHEST; the mall button switches to JACKETPOTMALL
 * with RANDCHEST passed as the second argument; the three tab buttons call SwitchToSubWnd, with
 * NONE for the chest page itself.
 */
using UnityEngine;

/// <summary>
/// 随机宝箱界面：每种宝箱一个抽奖面板（RandomChestUI，单抽与十连、费用、免费倒计时、次数限制），打开时请求各宝箱的抽奖次数
/// </summary>
public class RandomChestWnd : GUIBase
{
	public RandomChestUI diamondOneChest;
	public RandomChestUI diamondTenChest;
	public RandomChestUI runeChest;
	public GameObject closeBtn;
	/// <summary>聚宝商店（奖章兑换），关闭后回到宝箱界面</summary>
	public GameObject mallBtn;
	/// <summary>页签：宝箱（关闭其他页）、拉竹筒、幸运转盘</summary>
	public GameObject chestBtn;
	public GameObject playCircleBtn;
	public GameObject luckyCircleBtn;

	void Awake()
	{
		mutualExclusion = true;
		UIEventListener.Get(closeBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.RANDCHEST); };
		UIEventListener.Get(mallBtn).onClick = delegate { GameCenter.uIMng.SwitchToUI(GUIType.JACKETPOTMALL, GUIType.RANDCHEST); };
		UIEventListener.Get(chestBtn).onClick = delegate { SwitchToSubWnd(SubGUIType.NONE); };
		UIEventListener.Get(playCircleBtn).onClick = delegate { SwitchToSubWnd(SubGUIType.PLAYERCIRCLE); };
		UIEventListener.Get(luckyCircleBtn).onClick = delegate { SwitchToSubWnd(SubGUIType.LUCKYCIRCLE); };
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		GameCenter.randomChestMng.C2S_AskAcumulativeNum();
	}
}
