using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/guildRedBox）
/// </summary>
public class GuildRedBoxRef
{
	public int id;
	public int spend;
	public int giveNumVal;
}

/// <summary>
/// 配置表（GuildRedBoxRef 的行表）
/// </summary>
public class GuildRedBoxRefTable : AssetTable
{
	public List<GuildRedBoxRef> infoList = new List<GuildRedBoxRef>();
}
