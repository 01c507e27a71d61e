using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/guildLevel）
/// </summary>
public class GuildLevelRef
{
	public int level;
	public int maxPlayers;
	public int experience;
}

/// <summary>
/// 配置表（GuildLevelRef 的行表）
/// </summary>
public class GuildLevelRefTable : AssetTable
{
	public List<GuildLevelRef> infoList = new List<GuildLevelRef>();
}
