/*
 * Shows one fetter for an owner entourage. The current fetter level comes from the owner's fetter
 * dictionary, or 0 when absent; the requirements come from the fetter level table; the checks use
 * the target entourage's config and live info. SetData caches whether the upgrade can proceed. A
 * click then either sends the upgrade request or, when blocked, shows the item-shortage message
 * with the material's name.
 */
using UnityEngine;

/// <summary>
/// 随从羁绊页的一条羁绊：目标随从、羁绊等级、升级条件（目标随从的等级与星级、消耗物品），条件满足时可升级
/// </summary>
public class EntourageFetterItem : MonoBehaviour
{
	public UISprite headIcon;
	public UILabel nameLab;
	public UILabel levelLab;
	public UILabel needLab;
	public UIButton upBtn;
	public GameObject redPoint;

	protected FiliationRef fetterRef;
	protected FiliationLevelStepRef step;
	protected bool canUp;

	void Awake()
	{
		if (upBtn != null) UIEventListener.Get(upBtn.gameObject).onClick = OnClickUp;
	}

	public void SetData(EntourageInfo _owner, FiliationRef _ref)
	{
		fetterRef = _ref;
		int lv = _owner.FettersDic.ContainsKey(_ref.id) ? (int)_owner.FettersDic[_ref.id].fetter_lev : 0;
		EntourageRef target = ConfigMng.Instance.GetEntourageRef(_ref.targetEntourageId);
		EntourageInfo targetInfo = GameCenter.entourageMng.GetEntourageInfoById(_ref.targetEntourageId);
		step = ConfigMng.Instance.GetFiliationLvRef(_ref.id, lv);
		if (headIcon != null && target != null) headIcon.spriteName = target.headIcon;
		if (nameLab != null) nameLab.text = "[b]" + (target == null ? string.Empty : target.petname);
		if (levelLab != null) levelLab.text = "[b]LV" + lv;
		// Every condition must hold: the step exists, the target is owned, the step names an item,
		// the target's level and stars meet the step's needs, and the bag holds itemNum or more.
		// For example, a step needing x5 fails with 4 items held.
		canUp = step != null && targetInfo != null && step.upgradeItemType > 0
			&& targetInfo.CurLevel >= step.requireTargetLevel && targetInfo.CurStarNum >= step.requireTargetStarNum
			&& GameCenter.inventoryMng.GetNumberByID(step.upgradeItemType) >= step.itemNum;
		if (needLab != null)
			needLab.text = step == null ? string.Empty : "LV" + step.requireTargetLevel + " " + step.requireTargetStarNum + "★ x" + step.itemNum;
		if (upBtn != null) upBtn.gameObject.SetActive(step != null);
		if (redPoint != null) redPoint.SetActive(canUp);
	}

	void OnClickUp(GameObject _go)
	{
		if (fetterRef == null) return;
		if (canUp) GameCenter.entourageMng.C2S_FetterUp(fetterRef.id);
		else if (step != null)
		{
			EquipmentRef item = ConfigMng.Instance.GetEquipmentRef(step.upgradeItemType);
			GameCenter.messageMng.AddClientMsg((int)ClientMsgType.CM_ITEM_NOT_ENOUGH, item == null ? string.Empty : item.name);
		}
	}
}
