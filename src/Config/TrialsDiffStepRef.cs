using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TrialsDiffStepRef
{
	public int diff;
	/// <summary>该难度的副本（dungenConfig 的 id）</summary>
	public int dungeonId;
}
