/*
 * Holds a row of three strings (prefix, male and female) with an id, and the AssetTable holding
 * such rows. All three strings start as string.Empty.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/EnternameConfig）
/// </summary>
public class EnterNameRef
{
	public int id;
	public string prefix = string.Empty;
	public string male = string.Empty;
	public string female = string.Empty;
}

/// <summary>
/// 配置表（EnterNameRef 的行表）
/// </summary>
public class EnterNameRefTable : AssetTable
{
	public List<EnterNameRef> infoList = new List<EnterNameRef>();
}
