/*
 * One step that TimeLimitSwitchRef.InitData indexes by its type field.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TimeLimitSwitchStepRef
{
	public int type;
	public int timesOne;
	public int timesTen;
}
