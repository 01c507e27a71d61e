/*
 * Holds three public integers for one config property entry, with no logic.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表属性项
/// </summary>
public class SuitProp
{
	public int effect;
	public int propType;
	public int propValue;
}
