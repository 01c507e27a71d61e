/*
 * A title row with text, icon, an int isShowTitle and two TitlesProp lists; TitlesRefTable holds
 * these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class TitlesRef
{
	public int id;
	public string name;
	public string des;
	public string titleIcon;
	public int isShowTitle;
	public List<TitlesProp> propList = new List<TitlesProp>();
	public List<TitlesProp> permanentPropValue = new List<TitlesProp>();
}

/// <summary>
/// 配置表（TitlesRef 的行表）
/// </summary>
public class TitlesRefTable : AssetTable
{
	public List<TitlesRef> infoList = new List<TitlesRef>();
}
