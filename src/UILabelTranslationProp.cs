using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class UILabelTranslationProp
{
	public string des;
}

/// <summary>
/// 配置表（UILabelTranslationProp 的行表）
/// </summary>
public class UILabelTranslationRefTable : AssetTable
{
	public List<UILabelTranslationProp> infoList = new List<UILabelTranslationProp>();
}
