/*
 * Holds a grow value with its stepList of InscriptionGrowStepRef, and the table. Unlike the rows
 * that have InitData, this class builds no level index and exposes its steps only as the list.
 */
using System.Collections.Generic;

/// <summary>
/// 配置表行（Config/InscriptionGrow）
/// </summary>
public class InscriptionGrowRef
{
	public int grow;
	public List<InscriptionGrowStepRef> stepList = new List<InscriptionGrowStepRef>();
}

/// <summary>
/// 配置表（InscriptionGrowRef 的行表）
/// </summary>
public class InscriptionGrowRefTable : AssetTable
{
	public List<InscriptionGrowRef> infoList = new List<InscriptionGrowRef>();
}
