using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class PeakLevelRef
{
	public int peakLevel;
	public int exp;
	public int newPeakPoint;
	public int propPointLimit;
}

/// <summary>
/// 配置表（PeakLevelRef 的行表）
/// </summary>
public class PeakLevelRefTable : AssetTable
{
	public List<PeakLevelRef> infoList = new List<PeakLevelRef>();
}
