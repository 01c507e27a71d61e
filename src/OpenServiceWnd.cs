/*
 * Runs a tab window in which each toggle's index picks the SubGUIType at the same index of pages.
 * A toggle change switches the sub window, and opening on a given sub window ticks its toggle
 * first. The close button releases the OPENSERVICE window.
 */
using System;
using UnityEngine;

/// <summary>
/// 开服活动界面：页签切换等级排行、要塞战争、佣兵排行、战力排行、七日目标、公会排行子界面（数据由 OpenServiceMng 在开服活动期间请求）
/// </summary>
public class OpenServiceWnd : GUIBase
{
	/// <summary>
	/// 页签依次对应 pages 中的子界面
	/// </summary>
	public UIToggle[] toggles = new UIToggle[6];
	public GameObject closeBtn;
	static readonly SubGUIType[] pages = { SubGUIType.OPENLEVELRANK, SubGUIType.OPENWARFARE, SubGUIType.OPENHERORANK, SubGUIType.OPENGSRANK, SubGUIType.SEVENTARGET, SubGUIType.OPENGUILDRANK };

	void Awake()
	{
		mutualExclusion = true;
		InitSubGUIType = SubGUIType.OPENLEVELRANK;
		UIEventListener.Get(closeBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.OPENSERVICE); };
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		for (int i = 0; i < toggles.Length; i++)
		{
			if (_bind) EventDelegate.Add(toggles[i].onChange, ShowPage);
			else EventDelegate.Remove(toggles[i].onChange, ShowPage);
		}
	}

	/// <summary>
	/// 以指定子界面打开时勾上它的页签
	/// </summary>
	protected override void InitSubWndState()
	{
		SubGUIType sub = curSubGUIType;
		int index = Array.IndexOf(pages, sub);
		// 预制体里首个页签 startsActive：页签已由此勾上，免得它在 Start 时把页切回去
		for (int i = 0; i < toggles.Length; i++) toggles[i].startsActive = false;
		// A sub window not listed in pages ticks no toggle but is still shown.
		if (index >= 0) toggles[index].value = true;
		SwitchToSubWnd(sub);
	}

	void ShowPage()
	{
		// The first ticked toggle decides, and the check against curSubGUIType skips the switch
		// when onChange fires for the page already shown, such as when a toggle is unticked.
		int index = Array.FindIndex(toggles, t => t.value);
		if (index >= 0 && pages[index] != curSubGUIType) SwitchToSubWnd(pages[index]);
	}
}
