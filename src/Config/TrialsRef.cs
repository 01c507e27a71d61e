using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TrialsRef
{
	public int trialId;
	public string trialName;
	public int intoNum;
}

/// <summary>
/// 配置表（TrialsRef 的行表）
/// </summary>
public class TrialsRefTable : AssetTable
{
	public List<TrialsRef> infoList = new List<TrialsRef>();
}
