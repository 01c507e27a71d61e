/*
 * One row per starNum with an effect string and an EntourageProp list; StarPropertyRefTable holds
 * these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class StarPropertyRef
{
	public int starNum;
	public string effect;
	public List<EntourageProp> propList = new List<EntourageProp>();
}

/// <summary>
/// 配置表（StarPropertyRef 的行表）
/// </summary>
public class StarPropertyRefTable : AssetTable
{
	public List<StarPropertyRef> infoList = new List<StarPropertyRef>();
}
