/*
 * Holds one level step. MasteryExpRef.InitData indexes steps by level, and the last duplicate
 * wins.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class MasteryStepRef
{
	public int level;
	public int resType;
	public int resNum;
	public int playerLevel;
}
