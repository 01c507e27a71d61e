/*
 * Renderer for players: Init runs the base setup, then Combine, which makes sure a
 * SkinnedMeshRenderer exists, destroys weapon objects left by any earlier combine, adds a child
 * object for the weapon slot when the info has one, then calls OnCombineSuceess.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 玩家外观：初始化时按外观装备合成模型，身体为一个蒙皮网格，武器各为一个子对象；合成成功后回调 OnCombineSuceess
/// </summary>
public class PlayerRendererCtrl : SmartActorRendererCtrl
{
	public SkinnedMeshRenderer skinnedMeshRenderer;
	protected Dictionary<EquipSlot, GameObject> weaponDictionary = new Dictionary<EquipSlot, GameObject>();
	protected Action OnCombineSuceess;

	protected void Awake()
	{
		// Only children are searched here; Combine also looks on this object and adds one if still
		// missing.
		if (skinnedMeshRenderer == null) skinnedMeshRenderer = GetComponentInChildren<SkinnedMeshRenderer>();
	}

	public override void Init(ActorInfo _info, FXCtrl _fxCtrl)
	{
		base.Init(_info, _fxCtrl);
		Combine();
	}

	/// <summary>
	/// 身体网格放在本对象上；武器部位的装备各建一个带渲染器的子对象（重复合成时先清掉旧的）
	/// </summary>
	protected void Combine()
	{
		if (skinnedMeshRenderer == null) skinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>() ?? gameObject.AddComponent<SkinnedMeshRenderer>();
		// Old weapon objects are destroyed first, so a repeated combine leaves no duplicates.
		foreach (GameObject old in weaponDictionary.Values)
		{
			if (old != null) Destroy(old);
		}
		// Cleared after destroying, so no entry keeps pointing at a destroyed object.
		weaponDictionary.Clear();
		PlayerBaseInfo info = actorInfo as PlayerBaseInfo;
		EquipmentInfo weapon;
		// Only the weapon slot gets an object; other slots are left alone here.
		if (info != null && info.EquipmentDictionary.TryGetValue(EquipSlot.weapon, out weapon) && weapon != null)
		{
			GameObject obj = new GameObject("Weapon_" + weapon.EID);
			obj.transform.parent = transform;
			obj.AddComponent<Renderer>();
			weaponDictionary[EquipSlot.weapon] = obj;
		}
		if (OnCombineSuceess != null) OnCombineSuceess();
	}
}
