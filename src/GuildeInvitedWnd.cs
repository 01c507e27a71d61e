/*
 * Mirrors GuildMng's invite list as rows. Refresh runs on open and on each invite update, while
 * OnInvitedUpdate closes the window once the list is empty. Refuse all only calls the manager, so
 * the window closes when it raises the update event.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 公会邀请（主界面的公会邀请按钮打开）：每行一条 GuildMng 收到的邀请，可接受或拒绝，也可全部拒绝；邀请处理完即关闭
/// </summary>
public class GuildeInvitedWnd : GUIBase
{
	public UIGrid grid;
	/// <summary>
	/// 行模板
	/// </summary>
	public GuildeInviteSingleUI item;
	public GameObject refuseAllBtn;
	public GameObject closeBtn;
	protected List<GuildeInviteSingleUI> rows = new List<GuildeInviteSingleUI>();

	void Awake()
	{
		mutualExclusion = true;
		UIEventListener.Get(refuseAllBtn).onClick = delegate { GameCenter.guildMng.RemoveAllInvitedData(); };
		UIEventListener.Get(closeBtn).onClick = delegate { GameCenter.uIMng.ReleaseGUI(GUIType.GUILDEINVITED); };
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		Refresh();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		if (_bind) GameCenter.guildMng.UpdateInvitedDataEvent += OnInvitedUpdate;
		else GameCenter.guildMng.UpdateInvitedDataEvent -= OnInvitedUpdate;
	}

	void OnInvitedUpdate()
	{
		// An empty list closes the window instead of drawing zero rows.
		if (GameCenter.guildMng.guildeInvitedDataList.Count == 0) GameCenter.uIMng.ReleaseGUI(GUIType.GUILDEINVITED);
		else Refresh();
	}

	void Refresh()
	{
		List<GuildeInvitedData> list = GameCenter.guildMng.guildeInvitedDataList;
		for (int i = 0; i < list.Count; i++) GridRow(rows, item, grid, i).SetData(list[i]);
		// Rows past the list length are hidden and kept for reuse.
		for (int i = list.Count; i < rows.Count; i++) rows[i].gameObject.SetActive(false);
		grid.repositionNow = true;
	}
}
