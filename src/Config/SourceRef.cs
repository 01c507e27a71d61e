/*
 * Pairs a name and pic with a sysId, a GUIType and a SubGUIType; SourceRefTable holds these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class SourceRef
{
	public int id;
	public string sourceName;
	public string pic;
	public int sysId;
	public GUIType guiType;
	public SubGUIType subWndType;
}

/// <summary>
/// 配置表（SourceRef 的行表）
/// </summary>
public class SourceRefTable : AssetTable
{
	public List<SourceRef> infoList = new List<SourceRef>();
}
