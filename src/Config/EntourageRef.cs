/*
 * Holds one entourage row and its table. The row has ids, texts and resource names, soul cost
 * ints, a normal skill, lists of skill, equip and model ids, and two EntourageProp lists. It also
 * has float scales, speeds and ranges. UnityEngine is imported only for the Vector3 preview
 * fields.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 配置表行（Config/Entourage）
/// </summary>
public class EntourageRef
{
	public int id;
	public int indexId;
	public int type;
	public string petname = string.Empty;
	public string petintro = string.Empty;
	public string pic = string.Empty;
	public string headIcon = string.Empty;
	public string res_name = string.Empty;
	public int needSoulId;
	public int needSoulNum;
	public int normalSkill;
	public List<int> skillList = new List<int>();
	public List<int> equipList = new List<int>();
	public List<int> modelList = new List<int>();
	/// <summary>
	/// propList and showPropList are kept as separate lists, and nothing in this class derives one
	/// from the other.
	/// </summary>
	public List<EntourageProp> propList = new List<EntourageProp>();
	public List<EntourageProp> showPropList = new List<EntourageProp>();
	public int showGs;
	public float modelScale;
	public float nameHeigiht;
	/// <summary>
	/// Vector3 is a struct, so previewPostion and previewRotation are (0,0,0) when the data leaves
	/// them unset.
	/// </summary>
	public Vector3 previewPostion;
	public Vector3 previewRotation;
	public float basemoveSpd;
	public float paceSpeed;
	public float followRange;
	public float stopRange;
	public float teleportRange;
	/// <summary>
	/// The PvE and PvP range groups are independent floats, and a missing value stays 0.
	/// </summary>
	public float pveAtkRange;
	public float pveMasterAtkRange;
	public float pveReturnRange;
	public float pvpAttackRange;
	public float pvpMasterAtkRange;
	public float pvpDefenseRange;
}

/// <summary>
/// 配置表（EntourageRef 的行表）
/// </summary>
public class EntourageRefTable : AssetTable
{
	public List<EntourageRef> infoList = new List<EntourageRef>();
}
