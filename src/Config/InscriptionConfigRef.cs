/*
 * Defines one config row that holds an id and two skill ids, and a table that keeps such rows in a
 * list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/InscriptionConfig）
/// </summary>
public class InscriptionConfigRef
{
	public int id;
	public int skilid;
	public int skillMainID;
}

/// <summary>
/// 配置表（InscriptionConfigRef 的行表）
/// </summary>
public class InscriptionConfigRefTable : AssetTable
{
	public List<InscriptionConfigRef> infoList = new List<InscriptionConfigRef>();
}
