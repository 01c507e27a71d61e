using System;
using UnityEngine;

/// <summary>
/// 开服活动界面：页签切换等级排行、佣兵排行、公会排行子界面（数据由 OpenServiceMng 在开服活动期间请求）
/// </summary>
public class OpenServiceWnd : GUIBase
{
	/// <summary>
	/// 页签依次对应 pages 中的子界面
	/// </summary>
	public UIToggle[] toggles = new UIToggle[3];
	public GameObject closeBtn;
	static readonly SubGUIType[] pages = { SubGUIType.OPENLEVELRANK, SubGUIType.OPENHERORANK, SubGUIType.OPENGUILDRANK };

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

	void ShowPage()
	{
		int index = Array.FindIndex(toggles, t => t.value);
		if (index >= 0 && pages[index] != curSubGUIType) SwitchToSubWnd(pages[index]);
	}
}
