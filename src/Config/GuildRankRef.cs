using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/guildRanking）
/// </summary>
public class GuildRankRef
{
	public int id;
}

/// <summary>
/// 配置表（GuildRankRef 的行表）
/// </summary>
public class GuildRankRefTable : AssetTable
{
	public List<GuildRankRef> infoList = new List<GuildRankRef>();
}
