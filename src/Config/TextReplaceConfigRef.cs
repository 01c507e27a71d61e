using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TextReplaceConfigRef
{
	public int id;
	public string textReplace;
}

/// <summary>
/// 配置表（TextReplaceConfigRef 的行表）
/// </summary>
public class TextReplaceConfigRefTable : AssetTable
{
	public List<TextReplaceConfigRef> infoList = new List<TextReplaceConfigRef>();
}
