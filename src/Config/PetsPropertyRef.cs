/*
 * Each pet property row pairs four ActorPropertyTag values with an int maxval field apiece;
 * PetsPropertyRefTable is the asset table listing these rows.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 配置表行
/// </summary>
public class PetsPropertyRef
{
	public int id;
	public ActorPropertyTag propertyOne;
	public int maxvalOne;
	public ActorPropertyTag propertyTwo;
	public int maxvalTwo;
	public ActorPropertyTag propertyThree;
	public int maxvalThree;
	public ActorPropertyTag propertyFour;
	public int maxvalFour;
}

/// <summary>
/// 配置表（PetsPropertyRef 的行表）
/// </summary>
public class PetsPropertyRefTable : AssetTable
{
	public List<PetsPropertyRef> infoList = new List<PetsPropertyRef>();
}
