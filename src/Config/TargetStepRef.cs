using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TargetStepRef
{
	public int order;
	/// <summary>
	/// 每日目标 id（服务器 target_id）
	/// </summary>
	public int id;
	public string des = string.Empty;
	public int num;
	/// <summary>
	/// 前往的功能（FunctionType）与页签，交给 SevenTargetMng.ActionToUI
	/// </summary>
	public int sysId;
	public int sysIdTwo;
}
