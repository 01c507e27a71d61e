/*
 * A row keyed by furn owns a list of PowerFurnLevelStepRef steps; PowerFurnLevelRefTable lists
 * such rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class PowerFurnLevelRef
{
	public int furn;
	public List<PowerFurnLevelStepRef> stepList = new List<PowerFurnLevelStepRef>();
}

/// <summary>
/// 配置表（PowerFurnLevelRef 的行表）
/// </summary>
public class PowerFurnLevelRefTable : AssetTable
{
	public List<PowerFurnLevelRef> infoList = new List<PowerFurnLevelRef>();
}
