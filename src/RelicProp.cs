/*
 * One configured relic property: tag, base value and per-level growth.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表属性项
/// </summary>
public class RelicProp
{
	public ActorPropertyTag tag;
	public int baseValue;
	public int growsValue;
}
