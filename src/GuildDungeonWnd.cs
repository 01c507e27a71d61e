/*
 * Fetches each item's data by its configured dungeonID from the player's guild info, on open and
 * on the dungeon event.
 */
using UnityEngine;

/// <summary>
/// 公会主界面的副本页：各副本的进度和开启状态，收到副本列表时刷新
/// </summary>
public class GuildDungeonWnd : SubWnd
{
	public GuildDungeonItem[] dungeonItems = new GuildDungeonItem[0];

	protected override void OnOpen()
	{
		base.OnOpen();
		Refresh();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		if (_bind)
			GameCenter.guildMng.OnGetDungeonEvent += Refresh;
		else
			GameCenter.guildMng.OnGetDungeonEvent -= Refresh;
	}

	void Refresh()
	{
		GuildInfo info = GameCenter.guildMng.MyGuildInfo;
		// With no guild info, nothing is redrawn.
		if (info == null) return;
		for (int i = 0; i < dungeonItems.Length; i++)
		{
			if (dungeonItems[i] != null)
				dungeonItems[i].SetData(info.GetGuildDungeonDic(dungeonItems[i].dungeonID));
		}
	}
}
