/*
 * Achievement window. Each toggle's onChange calls ShowKind while the window's events are bound,
 * and the sub-window initialisation calls it too. Either way the checked category is pushed into
 * the ACHIEVEKIND sub-window. The close button releases the window.
 */
using System;
using UnityEngine;

/// <summary>
/// 成就界面：页签按成就分类切换成就列表（AchieveKindSubWnd），等级面板显示当前成就等级的属性加成
/// </summary>
public class AchievementWnd : GUIBase
{
	/// <summary>
	/// 第 i 个页签为 AchieveTotalInfo.Type 的 i+1（挑战、装备、等级、战力）
	/// </summary>
	public UIToggle[] toggles = new UIToggle[4];
	public AchieveIconUI curLevel;
	public GameObject closeBtn;

	void Awake()
	{
		mutualExclusion = true;
		InitSubGUIType = SubGUIType.ACHIEVEKIND;
		UIEventListener.Get(closeBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.ACHIEVEMENT); };
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		for (int i = 0; i < toggles.Length; i++)
		{
			if (_bind) EventDelegate.Add(toggles[i].onChange, ShowKind);
			else EventDelegate.Remove(toggles[i].onChange, ShowKind);
		}
	}

	protected override void InitSubWndState()
	{
		base.InitSubWndState();
		ShowKind();
	}

	/// <summary>
	/// 列表显示勾选页签的分类（都未勾选时为第一类）
	/// </summary>
	void ShowKind()
	{
		// Example: with the third toggle checked, index is 2 and the category is 3; with none
		// checked, index is -1, raised to 0, which gives category 1.
		int index = Array.FindIndex(toggles, t => t.value);
		AchieveKindSubWnd kind = GetSubWnd(SubGUIType.ACHIEVEKIND) as AchieveKindSubWnd;
		if (kind != null) kind.CurType = (AchieveTotalInfo.Type)(Math.Max(index, 0) + 1);
	}
}
