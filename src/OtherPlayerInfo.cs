/// <summary>
/// 其他玩家信息（场景中的玩家、查看的玩家）
/// </summary>
public class OtherPlayerInfo : PlayerBaseInfo
{
	public OtherPlayerInfo(PlayerBaseData _data)
	{
		serverData = _data;
		// Builds the equipment table from the data just stored, so serverData must be set before
		// this call.
		ProcessServerData(serverData);
	}

	/// <summary>是否在队伍中（场景数据带队伍 ID）</summary>
	public bool IsInTeam
	{
		get
		{
			OtherPlayerData data = serverData as OtherPlayerData;
			// Only OtherPlayerData carries a team ID; any other data type counts as not in a team.
			return data != null && data.teamID > 0;
		}
	}
}
