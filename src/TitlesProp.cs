using System;
using System.Collections.Generic;

/// <summary>
/// 配置表属性项
/// </summary>
public class TitlesProp
{
	public ActorPropertyTag tag;
	public int value;
}
