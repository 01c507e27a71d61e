using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class PetCollectRef
{
	public int id;
	public string des;
	public int petNum;
	public List<PetCollectProp> PropList = new List<PetCollectProp>();
}

/// <summary>
/// 宠物收集属性
/// </summary>
public class PetCollectProp
{
	public int skillId;
	public int skillNum;
}

/// <summary>
/// 配置表（PetCollectRef 的行表）
/// </summary>
public class PetCollectRefTable : AssetTable
{
	public List<PetCollectRef> infoList = new List<PetCollectRef>();
}
