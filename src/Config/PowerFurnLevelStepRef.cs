/*
 * One level step inside a PowerFurnLevelRef row's stepList.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class PowerFurnLevelStepRef
{
	public int level;
	public int needItemNum;
	public int needCoin;
	public float multiple;
}
