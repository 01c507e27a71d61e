/*
 * Lists the red packets held by commonHeroEquipMng and redraws on open and on that manager's
 * new-packet and state-update events. Rows sit in a pool built from the item template and are
 * reused across redraws.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 口令红包（主界面的口令红包按钮打开）：每行一个 CommonHeroEquipMng 收到的口令红包，红包列表或状态更新时重画
/// </summary>
public class PasswordRedBagWnd : GUIBase
{
	public UIGrid grid;
	/// <summary>
	/// 行模板
	/// </summary>
	public PasswordRedBagItemUI item;
	public GameObject closeBtn;
	protected List<PasswordRedBagItemUI> rows = new List<PasswordRedBagItemUI>();

	void Awake()
	{
		mutualExclusion = true;
		UIEventListener.Get(closeBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.PASSWORDRED); };
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		Refresh();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		// Bind and unbind must stay paired so the handlers are dropped when the window closes.
		if (_bind)
		{
			GameCenter.commonHeroEquipMng.OnNewPasswordRedEvent += Refresh;
			GameCenter.commonHeroEquipMng.OnPasswordRedStateUpdate += Refresh;
		}
		else
		{
			GameCenter.commonHeroEquipMng.OnNewPasswordRedEvent -= Refresh;
			GameCenter.commonHeroEquipMng.OnPasswordRedStateUpdate -= Refresh;
		}
	}

	void Refresh()
	{
		List<PasswordRedBagInfo> list = GameCenter.commonHeroEquipMng.PasswordRedList;
		// GridRow gets the pool, template and grid for index i; the row it returns is filled with
		// packet i.
		for (int i = 0; i < list.Count; i++) GridRow(rows, item, grid, i).SetData(list[i]);
		// Rows beyond the list count are hidden, not destroyed, so they stay in the pool for
		// reuse.
		for (int i = list.Count; i < rows.Count; i++) rows[i].gameObject.SetActive(false);
		grid.repositionNow = true;
	}
}
