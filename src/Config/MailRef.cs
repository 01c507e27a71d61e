using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class MailRef
{
	public int id;
	public string mailIcon;
}

/// <summary>
/// 配置表（MailRef 的行表）
/// </summary>
public class MailRefTable : AssetTable
{
	public List<MailRef> infoList = new List<MailRef>();
}
