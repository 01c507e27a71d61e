/*
 * Maps one GUIType to a list of SubGUIType values; UILevelConfigRefTable holds these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class UILevelConfigRef
{
	public GUIType levelOneUI;
	public List<SubGUIType> levelTwoUIGroup = new List<SubGUIType>();
}

/// <summary>
/// 配置表（UILevelConfigRef 的行表）
/// </summary>
public class UILevelConfigRefTable : AssetTable
{
	public List<UILevelConfigRef> infoList = new List<UILevelConfigRef>();
}
