/*
 * Holds one pet configuration row (text, model ids, movement and range values, preview placement),
 * with PetRefTable, an asset table whose infoList keeps every row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 配置表行
/// </summary>
public class PetRef
{
	public int id;
	public string petName;
	public string petDes;
	public int petItemId;
	/// <summary>
	/// A new row starts with an empty list rather than null.
	/// </summary>
	public List<int> petModelList = new List<int>();
	public string petBone;
	public string funAction;
	public float baseMoveSpd;
	public float paceSpeed;
	public float followRange;
	public float collectRange;
	public float idleTimes;
	public string buffOneDes;
	public string buffTwoDes;
	public int previewsMonsterId;
	public Vector3 previewPostion;
	public Vector3 previewRotation;
	public float previewScale;
}

/// <summary>
/// 配置表（PetRef 的行表）
/// </summary>
public class PetRefTable : AssetTable
{
	public List<PetRef> infoList = new List<PetRef>();
}
