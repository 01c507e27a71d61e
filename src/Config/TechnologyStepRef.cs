using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TechnologyStepRef
{
	public int level;
}
