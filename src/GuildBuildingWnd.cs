/*
 * Looks up each item's data by the buildingID configured on that item from the player's guild
 * info. With no guild info, Refresh draws nothing.
 */
using UnityEngine;

/// <summary>
/// 公会主界面的建筑页：各建筑的等级和经验，收到建筑列表时刷新
/// </summary>
public class GuildBuildingWnd : SubWnd
{
	public GuildBuildingItem[] buildingItems = new GuildBuildingItem[0];

	protected override void OnOpen()
	{
		base.OnOpen();
		Refresh();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		if (_bind)
			GameCenter.guildMng.OnGetBuildingEvent += Refresh;
		else
			GameCenter.guildMng.OnGetBuildingEvent -= Refresh;
	}

	void Refresh()
	{
		GuildInfo info = GameCenter.guildMng.MyGuildInfo;
		// Items keep their earlier values when there is no guild.
		if (info == null) return;
		for (int i = 0; i < buildingItems.Length; i++)
		{
			// Null slots in the array are skipped.
			if (buildingItems[i] != null)
				buildingItems[i].SetData(info.GetGuildBuildingDic(buildingItems[i].buildingID));
		}
	}
}
