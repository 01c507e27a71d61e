/*
 * Holds a guild function row and GuildFunctionRefTable listing such rows. The row has an id, a
 * GuildFunctionType, four display strings (name, picture, text and tips) and two int fields, sysId
 * and sysIdTwo.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/guildFunction）
/// </summary>
public class GuildFunctionRef
{
	public int id;
	public GuildFunctionType type;
	public string functionName = string.Empty;
	public string pic = string.Empty;
	public string text = string.Empty;
	public string tips = string.Empty;
	public int sysId;
	public int sysIdTwo;
}

/// <summary>
/// 配置表（GuildFunctionRef 的行表）
/// </summary>
public class GuildFunctionRefTable : AssetTable
{
	public List<GuildFunctionRef> infoList = new List<GuildFunctionRef>();
}
