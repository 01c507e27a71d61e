using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class SignsRef
{
	public int id;
	public int signItemID;
	public int signItemNum;
	public int vipLev;
	public int timesNum;
}

/// <summary>
/// 配置表（SignsRef 的行表）
/// </summary>
public class SignsRefTable : AssetTable
{
	public List<SignsRef> infoList = new List<SignsRef>();
}
