/*
 * A config row with a position name and four int settings, plus a table that keeps the rows in a
 * list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/Authority）
/// </summary>
public class AuthorityRef
{
	public int id;
	public string position = string.Empty;
	public int approval;
	public int notice;
	public int donate;
	public int invitation;
}

/// <summary>
/// 配置表（AuthorityRef 的行表）
/// </summary>
public class AuthorityRefTable : AssetTable
{
	public List<AuthorityRef> infoList = new List<AuthorityRef>();
}
